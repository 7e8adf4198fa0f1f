/*
 * Looks up a user-interface string by numeric id for one of four client languages. The
 * three-argument GetLanguageString tries, in order, a language file in the program's directory, an
 * embedded resource for the requested language, and the embedded English resource, and logs an
 * exception when none yields text. The two shorter overloads only choose the directory and
 * language, either from the global hardware object or from a program, and then call that overload.
 * Every path swallows its exceptions and falls back to an empty string, so callers must treat ""
 * as "not found".
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using NorsaTec.ITHardwareBase;
namespace EvneNex
{
    public class LanguageFile
    {
        /// <summary>
        /// Each value selects a file extension in GetLangFileName; any other value falls back to
        /// the English file.
        /// </summary>
        public enum Language
        {
           English = 0,
           CanadianFrench = 1,
           LatinAmericanSpanish = 2,
           BrazilianPortugese = 3,
        }
        /// <summary>
        /// Each value is the number written before the colon on a line of a language file; the
        /// numbers are not contiguous, so only the listed ids can be requested.
        /// </summary>
        public enum LanguageStrings
        {
            ProductName = 0,
            ClientFolder = 1,
            UninstallerRegistryKey = 2,
            ShortcutName = 3,
            NoFileToSend = 20,
            DeleteDataFileAndImages = 21,
            TransferComplete = 22,
            Yes = 26,
            No = 27,
            UnregisteredProgram = 72,
            TenRecordsSaved = 73,
            ValidationError = 76,
            MustNotBeBlank = 78,
            DataTooLong = 79,
            MustBeXChars = 80,
            FirstCharMustBe = 81,
            FormatInvalid = 82,
            OutOfRange = 83,
            DataNotNumeric = 84,
            DataNotFound = 85,
            DataNotAllowed = 86,
            FirstItemNotAllowed = 88,
            UnableToConnect = 90,
            DeviceNotLicensed = 91,
            SendingCommand = 92,
            ServerNotConfiguredForProgram = 95,
            ConnectionFailed = 98,
            CommVersionError = 101,
            DemoLimitReached = 105,
            FileError = 107,
            OtherError = 108,
            UnableToSend = 140,
            IncorrectPassword = 145,
			DeleteDataFileConfirm = 146,
			DeleteDataFileTitle = 147,
            DataNotDeleted = 148,
			DeleteProgramConfirm = 149,
			DeleteProgramTitle = 150,
			ProgramNotDeleted = 151,
            NoProgramsFound = 160,
            Configuration = 170,
            DeviceAlias = 171,
            Communications = 172,
            UtilitiesPassword = 173,
            FullScreen = 175,
            OK = 177,
            Cancel = 178,
            RASConnection = 179,
            LoadProgram = 182,
            UtilitiesMenu = 183,
            SendDataToPC = 184,
            ClientLanguage = 185,
            ClientTheme = 186,
            UseGPU = 187,
            CommunicationsTab = 188,
            CollectData = 190,
            EnterPassword = 200,
            DeleteProgram = 221,
            DeleteData = 222,
            Communicating = 226,
            Connecting = 227,
            Save = 229,
            Advanced = 276,
            UpdateTab = 280,
            CheckForClientUpdate = 281,
            ClientUpToDate = 282,
            ClientUpdate = 284,
            UnableToSaveCollectedData = 295,
            DataMenu = 400,
            LoadingMessage = 401,
            Error = 402,
            NoExternalStorage = 403,
            OmniServerAddress = 404,
            CreateShortcut = 405,
            ShortcutCreated = 406,
            AutoConfigTopLine = 410,
            BarcodeTopLine = 411,
            AutoConfigBottomLine = 412,
            ImageCaptureTopLine = 415,
            ImageCaptureBottomLine = 416,
            CameraError = 417,
        }
        /// <summary>
        /// Uses the global hardware's directory and client language; if the global object or either
        /// value cannot be read, the exception is swallowed and "" is returned.
        /// </summary>
        public static string GetLanguageString(LanguageStrings eString)
        {
            string strString = "";
            try
            {
                ITHardwareBase global = ITHardwareBase.GlobalHardware;
                strString = GetLanguageString(global.ITBDirectory, eString, (global.ClientLanguage));
            }
            catch
            { }
            return (strString);
        }
        /// <summary>
        /// Resolves the directory from the given program; any failure, including a null program,
        /// yields "".
        /// </summary>
        public static string GetLanguageString(ITProgramCore Program, LanguageStrings eString, LanguageFile.Language eLang)
        {
            string strString = "";
            try
            {
                strString = GetLanguageString(Program.GetITBDirectory(), eString, eLang);
            }
            catch
            { }
            return (strString);
        }
        /// <summary>
        /// Each step only runs while the string is still empty, so the first source with a
        /// non-empty entry wins and a line with an empty text after the colon falls through to the
        /// next source.
        /// </summary>
        public static string GetLanguageString(string strITBDirectory, LanguageStrings eString, Language eLang)
        {
            string strString = "";
            try
            {
                if (strString.Length == 0)
                {
                    strString = CheckFileForLanguageString(strITBDirectory, eString, eLang);
                }
                if (strString.Length == 0)
                {
                    strString = CheckResourceForLanguageString(eString, eLang);

                }
                if (strString.Length == 0)
                {
                    // The English fallback runs even when eLang is English, which only repeats the
                    // previous lookup in that case.
                    strString = CheckResourceForLanguageString(eString, Language.English);
                }
                if (strString.Length == 0)
                {
                    // Logged only after all three sources fail, with the numeric id in the message
                    // so the missing line can be identified.
                    NorsaTec.ErrorLogging.LogException(new Exception("Language String " + (int)eString + " not found!"));
                }
            }
            catch
            {
            }
            return(strString);

        }
        /// <summary>
        /// A missing file is not an error: File.Exists skips the read and "" sends the caller on to
        /// the embedded resources.
        /// </summary>
        private static string CheckFileForLanguageString(string strITBDirectory, LanguageStrings eString, Language eLang)
        {
            string strString = "";
            try
            {
                String strPath = Path.Combine(strITBDirectory, GetLangFileName(eLang));
                if(File.Exists(strPath))
                {
                    // Language files are decoded as Windows-1252, so accented characters in the
                    // French, Spanish and Portuguese files need that single-byte encoding.
                    using (StreamReader srLang = new StreamReader(strPath, Encoding.GetEncoding("windows-1252")))
                    {
                        strString = GetStringFromStream(srLang, eString);
                    }
                }
            }
            catch
            {
            }
            return (strString);
        }
        /// <summary>
        /// Reads the language file embedded in this assembly; a missing resource or any read
        /// failure returns "".
        /// </summary>
        private static string CheckResourceForLanguageString(LanguageStrings eString, Language eLang)
        {
            string strString = "";
            try
            {
                Assembly a = Assembly.GetExecutingAssembly();
                string strAssemblyFullName = a.FullName;
                // The assembly full name has the form "Name, Version=..., Culture=...,
                // PublicKeyToken=..."; keeping only the text before the first comma gives the
                // simple name used as the resource prefix.
                int iComma = strAssemblyFullName.IndexOf(',');
                if(iComma >=0)
                {
                    strAssemblyFullName = strAssemblyFullName.Substring(0, iComma);
                }
                // For English this gives the simple name followed by
                // ".EvneNex.LanguageFile.ClientLang.enu", which must match the embedded resource
                // name exactly.
                string strResourceName = strAssemblyFullName + ".EvneNex.LanguageFile." + GetLangFileName(eLang);
                // GetManifestResourceStream returns null for an unknown name; the StreamReader
                // constructor then throws, the catch swallows it and "" is returned.
                using (Stream langStream = a.GetManifestResourceStream(strResourceName))
                {
                    using (StreamReader srLang = new StreamReader(langStream, Encoding.GetEncoding("windows-1252")))
                    {
                        strString = GetStringFromStream(srLang, eString);
                    }
                }
            }
            catch
            {
            }
            return (strString);
        }
        /// <summary>
        /// English is the default, so any Language value without its own case uses the English file
        /// name.
        /// </summary>
        private static string GetLangFileName(Language eLang)
        {
            string strLangName = "ClientLang.enu";
            switch(eLang)
            {
                case Language.CanadianFrench:
                    strLangName = "ClientLang.frc";
                    break;
                case Language.LatinAmericanSpanish:
                    strLangName = "ClientLang.esm";
                    break;
                case Language.BrazilianPortugese:
                    strLangName = "ClientLang.ptb";
                    break;
            }
            return strLangName;
        }
        /// <summary>
        /// Scans lines of the form "id:text" for the first line whose id equals the enum value, and
        /// returns everything after the first colon unchanged, including any later colons; for
        /// example, "22:Transfer complete" answers TransferComplete as "Transfer complete".
        /// </summary>
        private static string GetStringFromStream(StreamReader sr, LanguageStrings eString)
        {
            string strString = "";
            string line;
            do
            {
                line = sr.ReadLine();
                if (line != null)
                {
                    int iDelim = line.IndexOf(':');
                    // A colon at index 0 means there is no id, so iDelim > 0 skips such lines as
                    // well as lines without a colon.
                    if (iDelim > 0)
                    {
                        int iLineVal = NorsaTec.GlobalHelpers.SafeInt(line.Substring(0, iDelim));
                        if ((int)eString == iLineVal)
                        {
                            strString = line.Substring(iDelim + 1);
                            // Stops at the first match, so a later line with the same id is never
                            // used.
                            break;
                        }
                    }
                }
            } while (line != null);
            return strString;
        }
    }
}
