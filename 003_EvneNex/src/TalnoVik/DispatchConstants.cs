/*
 * Builds one shared table that maps symbolic names, such as srcScanner, colorRed or serBaud9600,
 * to the string values they stand for, and answers lookups against it. The single instance is
 * created by a static field initializer. Its private constructor fills the dictionary once. Each
 * entry carries a name, a category from ConstantBase.ConstantGroup, and either a fixed string or a
 * ConstantFunction method group. Lookups arrive through GetConstantValue, which hands the engine,
 * the name and a ref result slot straight to the dictionary's GetValue. The Constants property
 * exposes that same dictionary to callers.
 */
using TalnoVik;
namespace TalnoVik
{
    /// <summary>
    /// Singleton holder. The constructor is private, so the only object is the one stored in
    /// _instance, and every caller of Instance works with the table that object filled.
    /// </summary>
    class DispatchConstants
    {
        /// <summary>
        /// The field initializer runs before the constructor body, so the Add calls below find a
        /// live dictionary. The field is never reassigned in this class, so Constants and
        /// GetConstantValue both reach the entries added in the constructor.
        /// </summary>
        ConstantDictionary _listConstants = new ConstantDictionary();
        /// <summary>
        /// The static initializer runs once, when the type is first initialized and before Instance
        /// can return anything. The runtime's type-initialization guarantee keeps two threads from
        /// building two tables. An exception thrown while filling the table would surface as a
        /// TypeInitializationException on first use of the type.
        /// </summary>
        static DispatchConstants _instance = new DispatchConstants();
        /// <summary>
        /// Exposes the table filled in the constructor. Anything read through it comes from the
        /// same entries that GetConstantValue searches.
        /// </summary>
        public  ConstantDictionary Constants { get { return _listConstants; } }

        /// <summary>
        /// Global access point. It returns the object made by the static initializer, so this
        /// getter needs no creation step or lock of its own.
        /// </summary>
        public static DispatchConstants Instance
        {
            get { return _instance; }   
        }
        /// <summary>
        /// Private, so only the static initializer can build the table. It makes one Add call per
        /// name, grouped by category. Every value is passed as a string, even where it is a number
        /// such as "9600" or "-1". Within this table no two entries share a name, though many share
        /// a value.
        /// </summary>
        private DispatchConstants()
        {


            // Input sources are single-letter codes. K, S, I, T and E are distinct within this
            // group, so one character is enough to tell the sources apart.
            _listConstants.Add(new ConstantFixed("srcKeyboard", ConstantBase.ConstantGroup.InputSource, "K"));
            _listConstants.Add(new ConstantFixed("srcScanner", ConstantBase.ConstantGroup.InputSource, "S"));
            _listConstants.Add(new ConstantFixed("srcImage", ConstantBase.ConstantGroup.InputSource, "I"));
            _listConstants.Add(new ConstantFixed("srcText", ConstantBase.ConstantGroup.InputSource, "T"));
            _listConstants.Add(new ConstantFixed("srcEither", ConstantBase.ConstantGroup.InputSource, "E"));


            // Barcode symbologies are numbered from "0" (bcAny) up to "46". Most names get their
            // own number, but two later names reuse existing ones (bcGS1_128 and bcGS1Databar), so
            // a number does not map back to a single name.
            _listConstants.Add(new ConstantFixed("bcAny", ConstantBase.ConstantGroup.BarcodeSymbology, "0"));
            _listConstants.Add(new ConstantFixed("bcCode39", ConstantBase.ConstantGroup.BarcodeSymbology, "1"));
            _listConstants.Add(new ConstantFixed("bcI2of5", ConstantBase.ConstantGroup.BarcodeSymbology, "2"));
            _listConstants.Add(new ConstantFixed("bcCode128", ConstantBase.ConstantGroup.BarcodeSymbology, "3"));
            _listConstants.Add(new ConstantFixed("bcUPCA", ConstantBase.ConstantGroup.BarcodeSymbology, "4"));
            _listConstants.Add(new ConstantFixed("bcCode11", ConstantBase.ConstantGroup.BarcodeSymbology, "5"));
            _listConstants.Add(new ConstantFixed("bcCode93", ConstantBase.ConstantGroup.BarcodeSymbology, "6"));
            _listConstants.Add(new ConstantFixed("bcIATA", ConstantBase.ConstantGroup.BarcodeSymbology, "7"));
            _listConstants.Add(new ConstantFixed("bcCodabar", ConstantBase.ConstantGroup.BarcodeSymbology, "8"));
            _listConstants.Add(new ConstantFixed("bcMSIPlessey", ConstantBase.ConstantGroup.BarcodeSymbology, "9"));
            _listConstants.Add(new ConstantFixed("bcCodablock", ConstantBase.ConstantGroup.BarcodeSymbology, "10"));
            _listConstants.Add(new ConstantFixed("bcCode49", ConstantBase.ConstantGroup.BarcodeSymbology, "11"));
            _listConstants.Add(new ConstantFixed("bcECC.UCC", ConstantBase.ConstantGroup.BarcodeSymbology, "12"));
            _listConstants.Add(new ConstantFixed("bcEAN", ConstantBase.ConstantGroup.BarcodeSymbology, "13"));
            _listConstants.Add(new ConstantFixed("bcISBT", ConstantBase.ConstantGroup.BarcodeSymbology, "14"));
            _listConstants.Add(new ConstantFixed("bcMSI", ConstantBase.ConstantGroup.BarcodeSymbology, "15"));
            _listConstants.Add(new ConstantFixed("bcPlanetCode", ConstantBase.ConstantGroup.BarcodeSymbology, "16"));
            _listConstants.Add(new ConstantFixed("bcPlessey", ConstantBase.ConstantGroup.BarcodeSymbology, "17"));
            _listConstants.Add(new ConstantFixed("bcQRCode", ConstantBase.ConstantGroup.BarcodeSymbology, "18"));
            _listConstants.Add(new ConstantFixed("bcRSS", ConstantBase.ConstantGroup.BarcodeSymbology, "19"));
            _listConstants.Add(new ConstantFixed("bcAztec", ConstantBase.ConstantGroup.BarcodeSymbology, "20"));
            _listConstants.Add(new ConstantFixed("bcDataMatrix", ConstantBase.ConstantGroup.BarcodeSymbology, "21"));
            _listConstants.Add(new ConstantFixed("bcMaxiCode", ConstantBase.ConstantGroup.BarcodeSymbology, "22"));
            _listConstants.Add(new ConstantFixed("bcMicroPDF417", ConstantBase.ConstantGroup.BarcodeSymbology, "23"));
            _listConstants.Add(new ConstantFixed("bcPDF417", ConstantBase.ConstantGroup.BarcodeSymbology, "24"));
            _listConstants.Add(new ConstantFixed("bcOCR", ConstantBase.ConstantGroup.BarcodeSymbology, "25"));
            _listConstants.Add(new ConstantFixed("bcPostnet", ConstantBase.ConstantGroup.BarcodeSymbology, "26"));
            _listConstants.Add(new ConstantFixed("bcJapanesePostal", ConstantBase.ConstantGroup.BarcodeSymbology, "27"));
            _listConstants.Add(new ConstantFixed("bcDutchPostal", ConstantBase.ConstantGroup.BarcodeSymbology, "28"));
            _listConstants.Add(new ConstantFixed("bcCanadianPostal", ConstantBase.ConstantGroup.BarcodeSymbology, "29"));
            _listConstants.Add(new ConstantFixed("bcBritishPostal", ConstantBase.ConstantGroup.BarcodeSymbology, "30"));
            _listConstants.Add(new ConstantFixed("bcAustralianPostal", ConstantBase.ConstantGroup.BarcodeSymbology, "31"));
            _listConstants.Add(new ConstantFixed("bcTriOptic", ConstantBase.ConstantGroup.BarcodeSymbology, "32"));
            _listConstants.Add(new ConstantFixed("bcChinaPostal", ConstantBase.ConstantGroup.BarcodeSymbology, "33"));
            _listConstants.Add(new ConstantFixed("bcCode16K", ConstantBase.ConstantGroup.BarcodeSymbology, "34"));
            _listConstants.Add(new ConstantFixed("bcCode32", ConstantBase.ConstantGroup.BarcodeSymbology, "35"));
            _listConstants.Add(new ConstantFixed("bcCouponCode", ConstantBase.ConstantGroup.BarcodeSymbology, "36"));
            _listConstants.Add(new ConstantFixed("bcKoreaPostal", ConstantBase.ConstantGroup.BarcodeSymbology, "37"));
            _listConstants.Add(new ConstantFixed("bcMatrix2of5", ConstantBase.ConstantGroup.BarcodeSymbology, "38"));
            _listConstants.Add(new ConstantFixed("bcPosicode", ConstantBase.ConstantGroup.BarcodeSymbology, "39"));
            _listConstants.Add(new ConstantFixed("bcStraight2of5", ConstantBase.ConstantGroup.BarcodeSymbology, "40"));
            _listConstants.Add(new ConstantFixed("bcTLCode39", ConstantBase.ConstantGroup.BarcodeSymbology, "41"));
            _listConstants.Add(new ConstantFixed("bcTelepen", ConstantBase.ConstantGroup.BarcodeSymbology, "42"));
            _listConstants.Add(new ConstantFixed("bcUCCEAN128", ConstantBase.ConstantGroup.BarcodeSymbology, "43"));
            _listConstants.Add(new ConstantFixed("bcUPCE", ConstantBase.ConstantGroup.BarcodeSymbology, "44"));
            _listConstants.Add(new ConstantFixed("bcEAN8", ConstantBase.ConstantGroup.BarcodeSymbology, "45"));
            // Shares "43" with bcUCCEAN128, so both names yield the same symbology value. Going
            // from "43" back to a name cannot tell which of the two was used.
            _listConstants.Add(new ConstantFixed("bcGS1_128", ConstantBase.ConstantGroup.BarcodeSymbology, "43"));
            // Shares "19" with bcRSS, in the same way that bcGS1_128 shares a number with
            // bcUCCEAN128.
            _listConstants.Add(new ConstantFixed("bcGS1Databar", ConstantBase.ConstantGroup.BarcodeSymbology, "19"));
            // Takes "46", one past bcEAN8's "45". The two entries just above reuse older numbers,
            // so the numbering from "0" to "46" has no gap.
            _listConstants.Add(new ConstantFixed("bcUSPS4CB", ConstantBase.ConstantGroup.BarcodeSymbology, "46"));
            
            // Logical values are the digit strings "1" and "0", not words. These two names are
            // upper-case, while most names here are camel-case.
            _listConstants.Add(new ConstantFixed("TRUE", ConstantBase.ConstantGroup.Logical, "1"));
            _listConstants.Add(new ConstantFixed("FALSE", ConstantBase.ConstantGroup.Logical, "0"));

            // Validation states run "0" to "3" with no gaps, starting at valLookup.
            _listConstants.Add(new ConstantFixed("valLookup", ConstantBase.ConstantGroup.Validation, "0"));
            _listConstants.Add(new ConstantFixed("valFound", ConstantBase.ConstantGroup.Validation, "1"));
            _listConstants.Add(new ConstantFixed("valNotFound", ConstantBase.ConstantGroup.Validation, "2"));
            _listConstants.Add(new ConstantFixed("valPickList", ConstantBase.ConstantGroup.Validation, "3"));


            // Keyboard modes run "0" to "3", and keyNoChange holds the lowest value.
            _listConstants.Add(new ConstantFixed("keyNoChange", ConstantBase.ConstantGroup.KeyboardModes, "0"));
            _listConstants.Add(new ConstantFixed("keyNumericMode", ConstantBase.ConstantGroup.KeyboardModes, "1"));
            _listConstants.Add(new ConstantFixed("keyUppercaseAlpha", ConstantBase.ConstantGroup.KeyboardModes, "2"));
            _listConstants.Add(new ConstantFixed("keyLowercaseAlpha", ConstantBase.ConstantGroup.KeyboardModes, "3"));

            // This group stores the characters themselves rather than their numeric codes. "\r" is
            // the single character 13, "\n" is 10 and "\t" is 9.
            _listConstants.Add(new ConstantFixed("ascCR", ConstantBase.ConstantGroup.ASCIICodes, "\r"));
            _listConstants.Add(new ConstantFixed("ascLF", ConstantBase.ConstantGroup.ASCIICodes, "\n"));
            _listConstants.Add(new ConstantFixed("ascTAB", ConstantBase.ConstantGroup.ASCIICodes, "\t"));
            // C#'s \x escape takes one to four hex digits. "\x1B" is the single character 27 only
            // because the closing quote ends the escape there. A literal such as "\x1BA" would be
            // one different character, not ESC followed by "A".
            _listConstants.Add(new ConstantFixed("ascESC", ConstantBase.ConstantGroup.ASCIICodes, "\x1B"));
            // The value is the single character U+00FF (code 255), written directly in the source.
            // The file's encoding must keep that character intact for the compiled string to stay
            // the same.
            _listConstants.Add(new ConstantFixed("ascIgnoreKey", ConstantBase.ConstantGroup.ASCIICodes, "ÿ"));
            // First function-backed entry. ConstantFunction.GetPathSeparator is passed as a method
            // group and is not called on this line, so this table stores no separator string of
            // its own.
            _listConstants.Add(new ConstantFunction("ascPathSeparator", ConstantBase.ConstantGroup.ASCIICodes, ConstantFunction.GetPathSeparator));
            // The value is one double-quote character, escaped as \" inside the C# literal. The
            // stored string has length 1.
            _listConstants.Add(new ConstantFixed("ascDoubleQuote", ConstantBase.ConstantGroup.ASCIICodes,  "\"" ));

            // Date and time components use one-letter codes. dateMinute is "N", which keeps it
            // apart from dateMonth's "M".
            _listConstants.Add(new ConstantFixed("dateYear", ConstantBase.ConstantGroup.DateTime, "Y"));
            _listConstants.Add(new ConstantFixed("dateMonth", ConstantBase.ConstantGroup.DateTime, "M"));
            _listConstants.Add(new ConstantFixed("dateDay", ConstantBase.ConstantGroup.DateTime, "D"));
            _listConstants.Add(new ConstantFixed("dateHour", ConstantBase.ConstantGroup.DateTime, "H"));
            _listConstants.Add(new ConstantFixed("dateMinute", ConstantBase.ConstantGroup.DateTime, "N"));
            _listConstants.Add(new ConstantFixed("dateSecond", ConstantBase.ConstantGroup.DateTime, "S"));
            // Format codes are single letters that overlap the component codes above. dateMMDDYYYY
            // shares "M" with dateMonth, dateMMDDYY shares "S" with dateSecond, dateDDMMYYYY
            // shares "D" with dateDay, and dateHHMM shares "H" with dateHour. All of these sit in
            // the same DateTime group, so the letter alone cannot say which name produced it.
            _listConstants.Add(new ConstantFixed("dateMMDDYYYY", ConstantBase.ConstantGroup.DateTime, "M"));
            _listConstants.Add(new ConstantFixed("dateMMDDYY", ConstantBase.ConstantGroup.DateTime, "S"));
            _listConstants.Add(new ConstantFixed("dateDDMMYYYY", ConstantBase.ConstantGroup.DateTime, "D"));
            _listConstants.Add(new ConstantFixed("dateDDMMYY", ConstantBase.ConstantGroup.DateTime, "E"));
            _listConstants.Add(new ConstantFixed("dateHHMMSS", ConstantBase.ConstantGroup.DateTime, "T"));
            // The AM variants get their own letters, "A" and "P", which no component name above
            // uses.
            _listConstants.Add(new ConstantFixed("dateHHMMSSAM", ConstantBase.ConstantGroup.DateTime, "A"));
            _listConstants.Add(new ConstantFixed("dateHHMM", ConstantBase.ConstantGroup.DateTime, "H"));
            _listConstants.Add(new ConstantFixed("dateHHMMAM", ConstantBase.ConstantGroup.DateTime, "P"));

            // Time-zone entries are function-backed. Unlike the fixed letters above, each is tied
            // to a ConstantFunction method group instead of a string in this table.
            _listConstants.Add(new ConstantFunction("tzOffsetMinutes", ConstantBase.ConstantGroup.DateTime, ConstantFunction.GetTZOffsetMinutes));
            _listConstants.Add(new ConstantFunction("tzName", ConstantBase.ConstantGroup.DateTime, ConstantFunction.GetTZName));
            _listConstants.Add(new ConstantFunction("tzAbbreviation", ConstantBase.ConstantGroup.DateTime, ConstantFunction.GetTZAbbreviation));

            // COM ports map to their own digit, "0" through "9". The parallel ports below continue
            // in the same SerialPort group from "11", so "10" is not used and COM and LPT numbers
            // never coincide.
            _listConstants.Add(new ConstantFixed("serCOM0", ConstantBase.ConstantGroup.SerialPort, "0"));
            _listConstants.Add(new ConstantFixed("serCOM1", ConstantBase.ConstantGroup.SerialPort, "1"));
            _listConstants.Add(new ConstantFixed("serCOM2", ConstantBase.ConstantGroup.SerialPort, "2"));
            _listConstants.Add(new ConstantFixed("serCOM3", ConstantBase.ConstantGroup.SerialPort, "3"));
            _listConstants.Add(new ConstantFixed("serCOM4", ConstantBase.ConstantGroup.SerialPort, "4"));
            _listConstants.Add(new ConstantFixed("serCOM5", ConstantBase.ConstantGroup.SerialPort, "5"));
            _listConstants.Add(new ConstantFixed("serCOM6", ConstantBase.ConstantGroup.SerialPort, "6"));
            _listConstants.Add(new ConstantFixed("serCOM7", ConstantBase.ConstantGroup.SerialPort, "7"));
            _listConstants.Add(new ConstantFixed("serCOM8", ConstantBase.ConstantGroup.SerialPort, "8"));
            _listConstants.Add(new ConstantFixed("serCOM9", ConstantBase.ConstantGroup.SerialPort, "9"));
            // An LPT value is its port number plus 10. For example, LPT3 gives 3 + 10 = "13".
            _listConstants.Add(new ConstantFixed("parLPT1", ConstantBase.ConstantGroup.SerialPort, "11"));
            _listConstants.Add(new ConstantFixed("parLPT2", ConstantBase.ConstantGroup.SerialPort, "12"));
            _listConstants.Add(new ConstantFixed("parLPT3", ConstantBase.ConstantGroup.SerialPort, "13"));

            // Baud rates are the rates themselves as strings; for example, serBaud9600 is "9600".
            // They share the SerialPort group with the port numbers but do not overlap them, since
            // the smallest rate is "1200".
            _listConstants.Add(new ConstantFixed("serBaud1200", ConstantBase.ConstantGroup.SerialPort, "1200"));
            _listConstants.Add(new ConstantFixed("serBaud2400", ConstantBase.ConstantGroup.SerialPort, "2400"));
            _listConstants.Add(new ConstantFixed("serBaud4800", ConstantBase.ConstantGroup.SerialPort, "4800"));
            _listConstants.Add(new ConstantFixed("serBaud9600", ConstantBase.ConstantGroup.SerialPort, "9600"));
            _listConstants.Add(new ConstantFixed("serBaud19200", ConstantBase.ConstantGroup.SerialPort, "19200"));
            _listConstants.Add(new ConstantFixed("serBaud38400", ConstantBase.ConstantGroup.SerialPort, "38400"));
            _listConstants.Add(new ConstantFixed("serBaud57600", ConstantBase.ConstantGroup.SerialPort, "57600"));
            _listConstants.Add(new ConstantFixed("serBaud115200", ConstantBase.ConstantGroup.SerialPort, "115200"));

            // Data bits are the bit counts. "8" and "7" are the same strings as serCOM8 and
            // serCOM7 in this group, so the value alone does not tell a port from a data-bit
            // setting.
            _listConstants.Add(new ConstantFixed("serData8", ConstantBase.ConstantGroup.SerialPort, "8"));
            _listConstants.Add(new ConstantFixed("serData7", ConstantBase.ConstantGroup.SerialPort, "7"));

            // Parity uses one letter per mode (N, E, O), so these strings cannot clash with the
            // numeric values elsewhere in this group.
            _listConstants.Add(new ConstantFixed("serParityNone", ConstantBase.ConstantGroup.SerialPort, "N"));
            _listConstants.Add(new ConstantFixed("serParityEven", ConstantBase.ConstantGroup.SerialPort, "E"));
            _listConstants.Add(new ConstantFixed("serParityOdd", ConstantBase.ConstantGroup.SerialPort, "O"));


            // Home directory is function-backed. The rest of this Other group mixes fixed caption
            // codes with function-backed system values.
            _listConstants.Add(new ConstantFunction("dirHomeDir", ConstantBase.ConstantGroup.Other, ConstantFunction.GetHomeDir));
            // Caption positions run "0" to "6", with "0" for none. The date-stamp codes below
            // reuse "0" to "3" in the same Other group, so "1", for example, is both capUpperLeft
            // and capDateTime.
            _listConstants.Add(new ConstantFixed("capNone", ConstantBase.ConstantGroup.Other, "0"));
            _listConstants.Add(new ConstantFixed("capUpperLeft", ConstantBase.ConstantGroup.Other, "1"));
            _listConstants.Add(new ConstantFixed("capUpperCenter", ConstantBase.ConstantGroup.Other, "2"));
            _listConstants.Add(new ConstantFixed("capUpperRight", ConstantBase.ConstantGroup.Other, "3"));
            _listConstants.Add(new ConstantFixed("capLowerLeft", ConstantBase.ConstantGroup.Other, "4"));
            _listConstants.Add(new ConstantFixed("capLowerCenter", ConstantBase.ConstantGroup.Other, "5"));
            _listConstants.Add(new ConstantFixed("capLowerRight", ConstantBase.ConstantGroup.Other, "6"));

            // Date-stamp codes run "0" to "3", with capNoDate as "0", matching capNone's value
            // above.
            _listConstants.Add(new ConstantFixed("capNoDate", ConstantBase.ConstantGroup.Other, "0"));
            _listConstants.Add(new ConstantFixed("capDateTime", ConstantBase.ConstantGroup.Other, "1"));
            _listConstants.Add(new ConstantFixed("capDate", ConstantBase.ConstantGroup.Other, "2"));
            _listConstants.Add(new ConstantFixed("capTime", ConstantBase.ConstantGroup.Other, "3"));

            // From here through sysSingleAppMode, every entry is function-backed. Each name is
            // tied to a ConstantFunction method passed as a method group, so none of these values
            // is fixed in this table.
            _listConstants.Add(new ConstantFunction("sysITBFile", ConstantBase.ConstantGroup.Other, ConstantFunction.GetITBFile));
            _listConstants.Add(new ConstantFunction("sysITCFile", ConstantBase.ConstantGroup.Other, ConstantFunction.GetITCFile));
            _listConstants.Add(new ConstantFunction("sysTerminalID", ConstantBase.ConstantGroup.Other, ConstantFunction.GetTerminalID));
            _listConstants.Add(new ConstantFunction("sysScreenWidth", ConstantBase.ConstantGroup.Other, ConstantFunction.GetScreenWidth));
            _listConstants.Add(new ConstantFunction("sysScreenHeight", ConstantBase.ConstantGroup.Other, ConstantFunction.GetScreenHeight));
            _listConstants.Add(new ConstantFunction("sysClientWidth", ConstantBase.ConstantGroup.Other, ConstantFunction.GetClientWidth));
            _listConstants.Add(new ConstantFunction("sysClientHeight", ConstantBase.ConstantGroup.Other, ConstantFunction.GetClientHeight));
            _listConstants.Add(new ConstantFunction("sysScreenMode", ConstantBase.ConstantGroup.Other, ConstantFunction.GetScreenMode));

            // Device identity and version are function-backed in the same way as the screen values
            // above.
            _listConstants.Add(new ConstantFunction("sysDeviceID", ConstantBase.ConstantGroup.Other, ConstantFunction.GetDeviceID));
            _listConstants.Add(new ConstantFunction("sysVersion", ConstantBase.ConstantGroup.Other, ConstantFunction.GetVersion));

            // CurrentLayout and CurrentScaleFactor have no Get prefix, unlike most of their
            // neighbours. They are still passed as method groups to the same ConstantFunction
            // constructor.
            _listConstants.Add(new ConstantFunction("sysCurrentLayout", ConstantBase.ConstantGroup.Other, ConstantFunction.CurrentLayout));
            _listConstants.Add(new ConstantFunction("sysCurrentScaleFactor", ConstantBase.ConstantGroup.Other, ConstantFunction.CurrentScaleFactor));
            _listConstants.Add(new ConstantFunction("sysServerAddress", ConstantBase.ConstantGroup.Other, ConstantFunction.GetServerAddress));

            // valFailedMessage and valFailedElement sit in the Other group, even though their
            // prefix matches the Validation group's valLookup and valFound. A lookup by group
            // would not find them alongside those names.
            _listConstants.Add(new ConstantFunction("valFailedMessage", ConstantBase.ConstantGroup.Other, ConstantFunction.ValidationFailedMessage));
            _listConstants.Add(new ConstantFunction("valFailedElement", ConstantBase.ConstantGroup.Other, ConstantFunction.ValidationFailedElement));
            _listConstants.Add(new ConstantFunction("propDesignValue", ConstantBase.ConstantGroup.Other, ConstantFunction.PropertyDesignValue));
            _listConstants.Add(new ConstantFunction("sysInSimulator", ConstantBase.ConstantGroup.Other, ConstantFunction.InSimulator));
            _listConstants.Add(new ConstantFunction("sysPlatform", ConstantBase.ConstantGroup.Other, ConstantFunction.GetPlatform));
            _listConstants.Add(new ConstantFunction("sysSingleAppMode", ConstantBase.ConstantGroup.Other, ConstantFunction.SingleAppMode));
            // Colors are packed integers: red in the low byte, green in the next byte and blue in
            // the high byte, so value = R + G*256 + B*65536. colorRed is 255, colorGreen is
            // 255*256 = 65280 and colorBlue is 255*65536 = 16711680.
            _listConstants.Add(new ConstantFixed("colorBlack", ConstantBase.ConstantGroup.Colors, "0"));
            _listConstants.Add(new ConstantFixed("colorBlue", ConstantBase.ConstantGroup.Colors, "16711680"));
            // Brown is R=128, G=64, B=0: 128 + 64*256 = 16512.
            _listConstants.Add(new ConstantFixed("colorBrown", ConstantBase.ConstantGroup.Colors, "16512"));
            // Cyan is green plus blue: 65280 + 16711680 = 16776960.
            _listConstants.Add(new ConstantFixed("colorCyan", ConstantBase.ConstantGroup.Colors, "16776960"));
            _listConstants.Add(new ConstantFixed("colorDarkBlue", ConstantBase.ConstantGroup.Colors, "8388608"));
            // Dark gray has 64 in each channel: 64 + 64*256 + 64*65536 = 4210752. Gray uses 128
            // per channel and light gray uses 192.
            _listConstants.Add(new ConstantFixed("colorDarkGray", ConstantBase.ConstantGroup.Colors, "4210752"));
            _listConstants.Add(new ConstantFixed("colorDarkGreen", ConstantBase.ConstantGroup.Colors, "32768"));
            _listConstants.Add(new ConstantFixed("colorGray", ConstantBase.ConstantGroup.Colors, "8421504"));
            _listConstants.Add(new ConstantFixed("colorGreen", ConstantBase.ConstantGroup.Colors, "65280"));
            _listConstants.Add(new ConstantFixed("colorLtGray", ConstantBase.ConstantGroup.Colors, "12632256"));
            _listConstants.Add(new ConstantFixed("colorMagenta", ConstantBase.ConstantGroup.Colors, "16711935"));
            _listConstants.Add(new ConstantFixed("colorMaroon", ConstantBase.ConstantGroup.Colors, "128"));
            // Orange is R=255, G=128: 255 + 128*256 = 33023.
            _listConstants.Add(new ConstantFixed("colorOrange", ConstantBase.ConstantGroup.Colors, "33023"));
            // Purple is R=128, B=64: 128 + 64*65536 = 4194432.
            _listConstants.Add(new ConstantFixed("colorPurple", ConstantBase.ConstantGroup.Colors, "4194432"));
            _listConstants.Add(new ConstantFixed("colorRed", ConstantBase.ConstantGroup.Colors, "255"));
            // White is 255 in all three channels: 255 + 65280 + 16711680 = 16777215, the largest
            // value this packing can hold.
            _listConstants.Add(new ConstantFixed("colorWhite", ConstantBase.ConstantGroup.Colors, "16777215"));
            // Yellow is red plus green: 255 + 65280 = 65535.
            _listConstants.Add(new ConstantFixed("colorYellow", ConstantBase.ConstantGroup.Colors, "65535"));
            // Event actions and button actions both run "0" to "2" in the same Events group.
            // AcceptPrompt is "2" for events but "1" for buttons, so the two sets are not
            // interchangeable.
            _listConstants.Add(new ConstantFixed("eventDoNothing", ConstantBase.ConstantGroup.Events, "0"));
            _listConstants.Add(new ConstantFixed("eventNextElement", ConstantBase.ConstantGroup.Events, "1"));
            _listConstants.Add(new ConstantFixed("eventAcceptPrompt", ConstantBase.ConstantGroup.Events, "2"));
            _listConstants.Add(new ConstantFixed("buttonScriptOnly", ConstantBase.ConstantGroup.Events, "0"));
            _listConstants.Add(new ConstantFixed("buttonAcceptPrompt", ConstantBase.ConstantGroup.Events, "1"));
            _listConstants.Add(new ConstantFixed("buttonExitPrompt", ConstantBase.ConstantGroup.Events, "2"));
            // Operating modes run "0" to "3". The failure-handling names that follow reuse "1" and
            // "2" in the same OmniModes group.
            _listConstants.Add(new ConstantFixed("omniManual", ConstantBase.ConstantGroup.OmniModes, "0"));
            _listConstants.Add(new ConstantFixed("omniRF", ConstantBase.ConstantGroup.OmniModes, "1"));
            _listConstants.Add(new ConstantFixed("omniHybridQuiet", ConstantBase.ConstantGroup.OmniModes, "2"));
            _listConstants.Add(new ConstantFixed("omniHybridRetry", ConstantBase.ConstantGroup.OmniModes, "3"));
            // omniFailQuiet is "1", the same string as omniRF. omniRetryContinue and omniNotify
            // are both "2", the same as omniHybridQuiet.
            _listConstants.Add(new ConstantFixed("omniFailQuiet", ConstantBase.ConstantGroup.OmniModes, "1"));
            _listConstants.Add(new ConstantFixed("omniRetryContinue", ConstantBase.ConstantGroup.OmniModes, "2"));
            _listConstants.Add(new ConstantFixed("omniNotify", ConstantBase.ConstantGroup.OmniModes, "2"));
            // Radio combinations are the sum of their parts: BT is 1, WLAN is 2 and GSM is 4. For
            // example, radioWLAN_GSM_BT is 2 + 4 + 1 = "7", and radioGSM_BT is 4 + 1 = "5".
            _listConstants.Add(new ConstantFixed("radioNone", ConstantBase.ConstantGroup.OmniModes, "0" ));
            _listConstants.Add(new ConstantFixed("radioBT", ConstantBase.ConstantGroup.OmniModes, "1" ));
            _listConstants.Add(new ConstantFixed("radioWLAN", ConstantBase.ConstantGroup.OmniModes, "2" ));
            _listConstants.Add(new ConstantFixed("radioWLAN_BT", ConstantBase.ConstantGroup.OmniModes, "3" ));
            _listConstants.Add(new ConstantFixed("radioGSM", ConstantBase.ConstantGroup.OmniModes, "4" ));
            _listConstants.Add(new ConstantFixed("radioGSM_BT", ConstantBase.ConstantGroup.OmniModes, "5" ));
            _listConstants.Add(new ConstantFixed("radioWLAN_GSM", ConstantBase.ConstantGroup.OmniModes, "6"));
            _listConstants.Add(new ConstantFixed("radioWLAN_GSM_BT", ConstantBase.ConstantGroup.OmniModes, "7"));
            // "-1" lies outside the 0 to 7 range of the sums above, so it never equals a real
            // combination.
            _listConstants.Add(new ConstantFixed("radioUnknown", ConstantBase.ConstantGroup.OmniModes, "-1"));
            // Rotation codes run "0" to "3", starting with horizontal.
            _listConstants.Add(new ConstantFixed("rotHorizontal", ConstantBase.ConstantGroup.Rotation, "0"));
            _listConstants.Add(new ConstantFixed("rotVertUp", ConstantBase.ConstantGroup.Rotation, "1"));
            _listConstants.Add(new ConstantFixed("rotInverted", ConstantBase.ConstantGroup.Rotation, "2"));
            _listConstants.Add(new ConstantFixed("rotVertDown", ConstantBase.ConstantGroup.Rotation, "3"));
            // Power-down modes run "0" to "2".
            _listConstants.Add(new ConstantFixed("pwrStandard", ConstantBase.ConstantGroup.PowerdownModes, "0"));
            _listConstants.Add(new ConstantFixed("pwrUnattended", ConstantBase.ConstantGroup.PowerdownModes, "1"));
            _listConstants.Add(new ConstantFixed("pwrAlwaysOn", ConstantBase.ConstantGroup.PowerdownModes, "2"));
            
            // Program settings are function-backed. None of the nine names from progAlias to
            // progITBSaveTime has a fixed value in this table.
            _listConstants.Add(new ConstantFunction("progAlias", ConstantBase.ConstantGroup.ProgramSettings, ConstantFunction.GetAlias));
            _listConstants.Add(new ConstantFunction("progITBVersion", ConstantBase.ConstantGroup.ProgramSettings, ConstantFunction.GetITBVersion));
            _listConstants.Add(new ConstantFunction("progITBAuthor", ConstantBase.ConstantGroup.ProgramSettings, ConstantFunction.GetITBAuthor));
            _listConstants.Add(new ConstantFunction("progITBDescr", ConstantBase.ConstantGroup.ProgramSettings, ConstantFunction.GetITBDescr));
            _listConstants.Add(new ConstantFunction("progITBName", ConstantBase.ConstantGroup.ProgramSettings, ConstantFunction.GetITBName));
           _listConstants.Add(new ConstantFunction("progUsingSQLCE", ConstantBase.ConstantGroup.ProgramSettings, ConstantFunction.GetUsingSQLCE));
            _listConstants.Add(new ConstantFunction("progEdition", ConstantBase.ConstantGroup.ProgramSettings, ConstantFunction.GetEdition));
            _listConstants.Add(new ConstantFunction("progITBComment", ConstantBase.ConstantGroup.ProgramSettings, ConstantFunction.GetITBComment));
            _listConstants.Add(new ConstantFunction("progITBSaveTime", ConstantBase.ConstantGroup.ProgramSettings, ConstantFunction.GetITBSaveTime));

            // Transition effects run "0" to "19" with no gaps, and effectNone is "0".
            _listConstants.Add(new ConstantFixed("effectNone", ConstantBase.ConstantGroup.TransitionEffects, "0"));
            _listConstants.Add(new ConstantFixed("effectFade", ConstantBase.ConstantGroup.TransitionEffects, "1"));
            _listConstants.Add(new ConstantFixed("effectSlideLR", ConstantBase.ConstantGroup.TransitionEffects, "2"));
            _listConstants.Add(new ConstantFixed("effectSlideRL", ConstantBase.ConstantGroup.TransitionEffects, "3"));
            _listConstants.Add(new ConstantFixed("effectSlideTB", ConstantBase.ConstantGroup.TransitionEffects, "4"));
            _listConstants.Add(new ConstantFixed("effectSlideBT", ConstantBase.ConstantGroup.TransitionEffects, "5"));
            _listConstants.Add(new ConstantFixed("effectWipeLR", ConstantBase.ConstantGroup.TransitionEffects, "6"));
            _listConstants.Add(new ConstantFixed("effectWipeRL", ConstantBase.ConstantGroup.TransitionEffects, "7"));
            _listConstants.Add(new ConstantFixed("effectWipeTB", ConstantBase.ConstantGroup.TransitionEffects, "8"));
            _listConstants.Add(new ConstantFixed("effectWipeBT", ConstantBase.ConstantGroup.TransitionEffects, "9"));
            _listConstants.Add(new ConstantFixed("effectExpandCenter", ConstantBase.ConstantGroup.TransitionEffects, "10"));
            _listConstants.Add(new ConstantFixed("effectExpandUL", ConstantBase.ConstantGroup.TransitionEffects, "11"));
            _listConstants.Add(new ConstantFixed("effectExpandLL", ConstantBase.ConstantGroup.TransitionEffects, "12"));
            _listConstants.Add(new ConstantFixed("effectExpandUR", ConstantBase.ConstantGroup.TransitionEffects, "13"));
            _listConstants.Add(new ConstantFixed("effectExpandLR", ConstantBase.ConstantGroup.TransitionEffects, "14"));
            _listConstants.Add(new ConstantFixed("effectContractCenter", ConstantBase.ConstantGroup.TransitionEffects, "15"));
            _listConstants.Add(new ConstantFixed("effectContractUL", ConstantBase.ConstantGroup.TransitionEffects, "16"));
            _listConstants.Add(new ConstantFixed("effectContractLL", ConstantBase.ConstantGroup.TransitionEffects, "17"));
            _listConstants.Add(new ConstantFixed("effectContractUR", ConstantBase.ConstantGroup.TransitionEffects, "18"));
            _listConstants.Add(new ConstantFixed("effectContractLR", ConstantBase.ConstantGroup.TransitionEffects, "19"));
           
            // Button shapes run "0" to "7", starting with the rectangle.
            _listConstants.Add(new ConstantFixed("btnshapeRectangle", ConstantBase.ConstantGroup.ButtonShapes, "0"));
            _listConstants.Add(new ConstantFixed("btnshapeRounded", ConstantBase.ConstantGroup.ButtonShapes, "1"));
            _listConstants.Add(new ConstantFixed("btnshapeHalfCircle", ConstantBase.ConstantGroup.ButtonShapes, "2"));
            _listConstants.Add(new ConstantFixed("btnshapeCircle", ConstantBase.ConstantGroup.ButtonShapes, "3"));
            _listConstants.Add(new ConstantFixed("btnshapeLeftArrow", ConstantBase.ConstantGroup.ButtonShapes, "4"));
            _listConstants.Add(new ConstantFixed("btnshapeRightArrow", ConstantBase.ConstantGroup.ButtonShapes, "5"));
            _listConstants.Add(new ConstantFixed("btnshapeTopArrow", ConstantBase.ConstantGroup.ButtonShapes, "6"));
            _listConstants.Add(new ConstantFixed("btnshapeBottomArrow", ConstantBase.ConstantGroup.ButtonShapes, "7"));

            // Alignment codes read the 3x3 grid row by row: value = row*3 + column, with rows and
            // columns numbered from 0. For example, algnMiddleRight is 1*3 + 2 = 5 and
            // algnLowerLeft is 2*3 + 0 = 6.
            _listConstants.Add(new ConstantFixed("algnUpperLeft", ConstantBase.ConstantGroup.Alignment, "0"));
            _listConstants.Add(new ConstantFixed("algnUpperCenter", ConstantBase.ConstantGroup.Alignment, "1"));
            _listConstants.Add(new ConstantFixed("algnUpperRight", ConstantBase.ConstantGroup.Alignment, "2"));
            _listConstants.Add(new ConstantFixed("algnMiddleLeft", ConstantBase.ConstantGroup.Alignment, "3"));
            _listConstants.Add(new ConstantFixed("algnCenter", ConstantBase.ConstantGroup.Alignment, "4"));
            _listConstants.Add(new ConstantFixed("algnMiddleRight", ConstantBase.ConstantGroup.Alignment, "5"));
            _listConstants.Add(new ConstantFixed("algnLowerLeft", ConstantBase.ConstantGroup.Alignment, "6"));
            _listConstants.Add(new ConstantFixed("algnLowerCenter", ConstantBase.ConstantGroup.Alignment, "7"));
            _listConstants.Add(new ConstantFixed("algnLowerRight", ConstantBase.ConstantGroup.Alignment, "8"));

            // Scale modes run "0" to "3", and scaleNone is "0".
            _listConstants.Add(new ConstantFixed("scaleNone", ConstantBase.ConstantGroup.ScaleModes, "0"));
            _listConstants.Add(new ConstantFixed("scaleStretch", ConstantBase.ConstantGroup.ScaleModes, "1"));
            _listConstants.Add(new ConstantFixed("scaleCenter", ConstantBase.ConstantGroup.ScaleModes, "2"));
            _listConstants.Add(new ConstantFixed("scaleZoom", ConstantBase.ConstantGroup.ScaleModes, "3"));

            // Paper codes run "0" to "51" with no gaps. The A series maps paperAn to n, Arch A to
            // E take 11 to 15, and the B series maps paperBn to n + 16; for example, paperB5 is 5
            // + 16 = "21".
            _listConstants.Add(new ConstantFixed("paperA0", ConstantBase.ConstantGroup.PaperSizes, "0"));
            _listConstants.Add(new ConstantFixed("paperA1", ConstantBase.ConstantGroup.PaperSizes, "1"));
            _listConstants.Add(new ConstantFixed("paperA2", ConstantBase.ConstantGroup.PaperSizes, "2"));
            _listConstants.Add(new ConstantFixed("paperA3", ConstantBase.ConstantGroup.PaperSizes, "3"));
            _listConstants.Add(new ConstantFixed("paperA4", ConstantBase.ConstantGroup.PaperSizes, "4"));
            _listConstants.Add(new ConstantFixed("paperA5", ConstantBase.ConstantGroup.PaperSizes, "5"));
            _listConstants.Add(new ConstantFixed("paperA6", ConstantBase.ConstantGroup.PaperSizes, "6"));
            _listConstants.Add(new ConstantFixed("paperA7", ConstantBase.ConstantGroup.PaperSizes, "7"));
            _listConstants.Add(new ConstantFixed("paperA8", ConstantBase.ConstantGroup.PaperSizes, "8"));
            _listConstants.Add(new ConstantFixed("paperA9", ConstantBase.ConstantGroup.PaperSizes, "9"));
            _listConstants.Add(new ConstantFixed("paperA10", ConstantBase.ConstantGroup.PaperSizes, "10"));
            _listConstants.Add(new ConstantFixed("paperArchA", ConstantBase.ConstantGroup.PaperSizes, "11"));
            _listConstants.Add(new ConstantFixed("paperArchB", ConstantBase.ConstantGroup.PaperSizes, "12"));
            _listConstants.Add(new ConstantFixed("paperArchC", ConstantBase.ConstantGroup.PaperSizes, "13"));
            _listConstants.Add(new ConstantFixed("paperArchD", ConstantBase.ConstantGroup.PaperSizes, "14"));
            _listConstants.Add(new ConstantFixed("paperArchE", ConstantBase.ConstantGroup.PaperSizes, "15"));
            _listConstants.Add(new ConstantFixed("paperB0", ConstantBase.ConstantGroup.PaperSizes, "16"));
            _listConstants.Add(new ConstantFixed("paperB1", ConstantBase.ConstantGroup.PaperSizes, "17"));
            _listConstants.Add(new ConstantFixed("paperB2", ConstantBase.ConstantGroup.PaperSizes, "18"));
            _listConstants.Add(new ConstantFixed("paperB3", ConstantBase.ConstantGroup.PaperSizes, "19"));
            _listConstants.Add(new ConstantFixed("paperB4", ConstantBase.ConstantGroup.PaperSizes, "20"));
            _listConstants.Add(new ConstantFixed("paperB5", ConstantBase.ConstantGroup.PaperSizes, "21"));
            _listConstants.Add(new ConstantFixed("paperB6", ConstantBase.ConstantGroup.PaperSizes, "22"));
            _listConstants.Add(new ConstantFixed("paperB7", ConstantBase.ConstantGroup.PaperSizes, "23"));
            _listConstants.Add(new ConstantFixed("paperB8", ConstantBase.ConstantGroup.PaperSizes, "24"));
            _listConstants.Add(new ConstantFixed("paperB9", ConstantBase.ConstantGroup.PaperSizes, "25"));
            _listConstants.Add(new ConstantFixed("paperB10", ConstantBase.ConstantGroup.PaperSizes, "26"));
            _listConstants.Add(new ConstantFixed("paperCrownOctavo", ConstantBase.ConstantGroup.PaperSizes, "27"));
            _listConstants.Add(new ConstantFixed("paperCrownQuarto", ConstantBase.ConstantGroup.PaperSizes, "28"));
            _listConstants.Add(new ConstantFixed("paperDemyOctavo", ConstantBase.ConstantGroup.PaperSizes, "29"));
            _listConstants.Add(new ConstantFixed("paperDemyQuarto", ConstantBase.ConstantGroup.PaperSizes, "30"));
            _listConstants.Add(new ConstantFixed("paperExecutive", ConstantBase.ConstantGroup.PaperSizes, "31"));
            _listConstants.Add(new ConstantFixed("paperFLSA", ConstantBase.ConstantGroup.PaperSizes, "32"));
            _listConstants.Add(new ConstantFixed("paperFLSE", ConstantBase.ConstantGroup.PaperSizes, "33"));
            _listConstants.Add(new ConstantFixed("paperHalfLetter", ConstantBase.ConstantGroup.PaperSizes, "34"));
            _listConstants.Add(new ConstantFixed("paperID1", ConstantBase.ConstantGroup.PaperSizes, "35"));
            _listConstants.Add(new ConstantFixed("paperID2", ConstantBase.ConstantGroup.PaperSizes, "36"));
            _listConstants.Add(new ConstantFixed("paperID3", ConstantBase.ConstantGroup.PaperSizes, "37"));
            _listConstants.Add(new ConstantFixed("paperLargeCrownOctavo", ConstantBase.ConstantGroup.PaperSizes, "38"));
            _listConstants.Add(new ConstantFixed("paperLargeCrownQuarto", ConstantBase.ConstantGroup.PaperSizes, "39"));
            _listConstants.Add(new ConstantFixed("paperLedger", ConstantBase.ConstantGroup.PaperSizes, "40"));
            _listConstants.Add(new ConstantFixed("paperLegal", ConstantBase.ConstantGroup.PaperSizes, "41"));
            _listConstants.Add(new ConstantFixed("paperLetter", ConstantBase.ConstantGroup.PaperSizes, "42"));
            _listConstants.Add(new ConstantFixed("paperNote", ConstantBase.ConstantGroup.PaperSizes, "43"));
            _listConstants.Add(new ConstantFixed("paperLargePaperback", ConstantBase.ConstantGroup.PaperSizes, "44"));
            _listConstants.Add(new ConstantFixed("paperSmallPaperback", ConstantBase.ConstantGroup.PaperSizes, "45"));
            _listConstants.Add(new ConstantFixed("paperPostcard", ConstantBase.ConstantGroup.PaperSizes, "46"));
            _listConstants.Add(new ConstantFixed("paperRoyalOctavo", ConstantBase.ConstantGroup.PaperSizes, "47"));
            _listConstants.Add(new ConstantFixed("paperRoyalQuarto", ConstantBase.ConstantGroup.PaperSizes, "48"));
            _listConstants.Add(new ConstantFixed("paperPaperback", ConstantBase.ConstantGroup.PaperSizes, "49"));
            _listConstants.Add(new ConstantFixed("paperTabloid", ConstantBase.ConstantGroup.PaperSizes, "50"));
            // paper11x17 takes "51", the highest paper code in this list.
            _listConstants.Add(new ConstantFixed("paper11x17", ConstantBase.ConstantGroup.PaperSizes, "51"));

            // Scanner kinds are single letters, H and C, in their own Scanners group.
            _listConstants.Add(new ConstantFixed("scannerHardware", ConstantBase.ConstantGroup.Scanners, "H" ));
            _listConstants.Add(new ConstantFixed("scannerCamera", ConstantBase.ConstantGroup.Scanners, "C" ));

            // The SHA2 values are the digest sizes in bits, as strings: "256", "384" and "512".
            _listConstants.Add(new ConstantFixed("sha256", ConstantBase.ConstantGroup.SHA2, "256" ));
            _listConstants.Add(new ConstantFixed("sha384", ConstantBase.ConstantGroup.SHA2, "384" ));
            _listConstants.Add(new ConstantFixed("sha512", ConstantBase.ConstantGroup.SHA2, "512" ));



        }



        /// <summary>
        /// Looks a name up in the shared table. eng is passed on unchanged, and strResult is a ref
        /// slot that GetValue may write. The return value is exactly what GetValue reports. This
        /// method adds no default of its own, so after a false return strResult holds whatever
        /// GetValue left there.
        /// </summary>
        public bool GetConstantValue(TalnoVik eng, string strConstantName, ref string strResult)
        {
            // Name matching, and producing the value for any entry, happen inside
            // ConstantDictionary.GetValue; none of that work is done in this class.
            bool bHaveConstant = _listConstants.GetValue(eng, strConstantName, ref strResult);
            return bHaveConstant;
        }

       
    }
}
