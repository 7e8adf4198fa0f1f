/*
 * Declares entry points in decoder.dll for connecting, waiting for a decode and reading, writing,
 * enabling or resetting symbology settings, along with the IDs, mask bits and flag bits those
 * calls take. Symbology settings travel in one of two sequential structs, and the overload called
 * is chosen by the struct's type. A decode yields a one-byte code ID, which
 * ConvertHoneywellSymbology turns into a SYM_* ID and then, through _SymIdToSymbology, into the
 * shared enumeration. ConvertSymbologyToHoneywell goes the other way: it matches its input against
 * SYM_* numbers and returns a code ID, or 0 when there is none.
 */
using System;
using System.Runtime.InteropServices;
using MfgBase;
using Sym = MfgBase.SymbologyHelpersBase.Symbologies;

namespace MfgHoneywellNative
{
    /// <summary>
    /// Every member is static or const, so nothing here depends on an instance.
    /// </summary>
    internal class ScannerWrapper
    {
        #region DLL Imports
        /// <summary>
        /// Each import is resolved by name the first time it is called, not when the class loads. A
        /// missing decoder.dll or export surfaces at that call as DllNotFoundException or
        /// EntryPointNotFoundException. Every import returns the native int unchanged.
        /// </summary>
        [DllImport("decoder.dll")]
        internal static extern int decConnect();

        [DllImport("decoder.dll")]
        internal static extern int decDisconnect();

        /// <summary>
        /// pnChars is passed by reference, so the native side writes its value straight into the
        /// caller's Int16.
        /// </summary>
        [DllImport("decoder.dll")]
        internal static extern int decGetMaxMessageChars(ref Int16 pnChars);

        /// <summary>
        /// pchMessage is a blittable byte array, so it is pinned and passed as a pointer to its
        /// first element. The decoder writes into the caller's array, but it receives no length
        /// with the pointer. pnLength and the three single-byte outputs are written back by
        /// reference. fpCallBack is marshalled as a function pointer, so the delegate instance must
        /// stay referenced from managed code for as long as native code may call it, or the garbage
        /// collector can reclaim it.
        /// </summary>
        [DllImport("decoder.dll")]
        internal static extern int decWaitForDecode(int dwTime, [In, Out, MarshalAs(UnmanagedType.LPArray)] Byte[] pchMessage, ref Byte pchCodeID, ref Byte pchSymLetter, ref Byte pchSymModifier, ref Int16 pnLength, DecodeCallbackDelegate fpCallBack);

        /// <summary>
        /// bEnable carries no MarshalAs, so it reaches native code as a 4-byte Win32 BOOL, nonzero
        /// for true.
        /// </summary>
        [DllImport("decoder.dll")]
        internal static extern int decEnableDisableSymbology(Int32 nSymId, Boolean bEnable);

        [DllImport("decoder.dll")]
        internal static extern int decSetSymbologyDefaults(Int32 nSymId);
 
        /// <summary>
        /// Both decReadSymbologyConfig overloads bind to the same export. The compiler picks one by
        /// the struct type of Flags, so the native side receives a pointer to either a 12-byte or a
        /// 20-byte block.
        /// </summary>
        [DllImport("decoder.dll")]
        internal static extern int decReadSymbologyConfig(int Query, int nSymId, ref SymFlagsRange Flags);

        [DllImport("decoder.dll")]
        internal static extern int decReadSymbologyConfig(int Query, int nSymId, ref SymFlagsOnly Flags);

        /// <summary>
        /// The write overloads split the same way as the reads. Flags goes by reference as a
        /// pointer to the caller's struct, chosen by its type.
        /// </summary>
        [DllImport("decoder.dll")]
        internal static extern int decWriteSymbologyConfig(int nSymId, ref SymFlagsRange Flags);

        [DllImport("decoder.dll")]
        internal static extern int decWriteSymbologyConfig(int nSymId, ref SymFlagsOnly Flags);

        /// <summary>
        /// Callback type for decWaitForDecode; it takes no arguments and returns an int to its
        /// native caller.
        /// </summary>
        internal delegate int DecodeCallbackDelegate();
        #endregion

        #region Read Symbology Config parameters
        /// <summary>
        /// Values for the Query argument of decReadSymbologyConfig, named for the default settings
        /// (0) and the current settings (1).
        /// </summary>
        internal const int QueryType_Default = 0;
        internal const int QueryType_Current = 1;
        #endregion

        #region Symbologies
        /// <summary>
        /// Each SYM_* value is both the decoder's symbology ID and, through direct casts in the
        /// converters below, a SymbologyHelpersBase.Symbologies value (mapped to the shared names by
        /// _SymIdToSymbology). Renumbering any of them changes what both converters produce.
        /// </summary>
        internal const int SYM_AZTEC = 0;
        internal const int SYM_CODABAR = 1;
        internal const int SYM_CODE11 = 2;
        internal const int SYM_CODE128 = 3;
        internal const int SYM_CODE39 = 4;
        internal const int SYM_CODE49 = 5;
        internal const int SYM_CODE93 = 6;
        /// <summary>
        /// Through the table, SYM_COMPOSITE (7) comes out as Sym.ECCUCC, a name that differs from
        /// the constant's.
        /// </summary>
        internal const int SYM_COMPOSITE = 7;
        internal const int SYM_DATAMATRIX = 8;
        /// <summary>
        /// No case in either converter handles SYM_EAN8. A decode therefore never reports Sym.EAN8,
        /// and sending (Sym)SYM_EAN8 back gives 0.
        /// </summary>
        internal const int SYM_EAN8 = 9;
        internal const int SYM_EAN13 = 10;
        internal const int SYM_INT25 = 11;
        /// <summary>
        /// No code ID maps to SYM_MAXICODE, SYM_OCR, SYM_MATRIX25 or SYM_TELEPEN, so
        /// ConvertHoneywellSymbology never produces their table entries.
        /// </summary>
        internal const int SYM_MAXICODE = 12;
        internal const int SYM_MICROPDF = 13;
        internal const int SYM_OCR = 14;
        internal const int SYM_PDF417 = 15;
        internal const int SYM_POSTNET = 16;
        internal const int SYM_QR = 17;
        internal const int SYM_RSS = 18;
        internal const int SYM_UPCA = 19;
        /// <summary>
        /// SYM_UPCE0 and SYM_UPCE1 keep separate IDs and separate code IDs (0x7A and 0x77), yet
        /// table entries 20 and 21 are both Sym.UPCE. A converted decode result therefore cannot
        /// tell them apart.
        /// </summary>
        internal const int SYM_UPCE0 = 20;
        internal const int SYM_UPCE1 = 21;
        internal const int SYM_ISBT = 22;
        internal const int SYM_BPO = 23;
        internal const int SYM_CANPOST = 24;
        internal const int SYM_AUSPOST = 25;
        internal const int SYM_IATA25 = 26;
        internal const int SYM_CODABLOCK = 27;
        internal const int SYM_JAPOST = 28;
        internal const int SYM_PLANET = 29;
        internal const int SYM_DUTCHPOST = 30;
        internal const int SYM_MSI = 31;
        internal const int SYM_TLCODE39 = 32;
        internal const int SYM_TRIOPTIC = 33;
        internal const int SYM_CODE32 = 34;
        internal const int SYM_STRT25 = 35;
        internal const int SYM_MATRIX25 = 36;
        internal const int SYM_PLESSEY = 37;
        internal const int SYM_CHINAPOST = 38;
        internal const int SYM_KOREAPOST = 39;
        internal const int SYM_TELEPEN = 40;
        internal const int SYM_CODE16K = 41;
        internal const int SYM_POSICODE = 42;
        internal const int SYM_COUPONCODE = 43;
        internal const int SYM_USPS4CB = 44;
        /// <summary>
        /// SYM_IDTAG has a code ID (0x44), but its table entry is Any, so that decode reports the
        /// same Sym.Any as an unknown byte.
        /// </summary>
        internal const int SYM_IDTAG = 45;
        internal const int SYM_LABEL = 46;
        /// <summary>
        /// SYM_GS1_128 is the only ID from 45 to 51 with a named table entry, UCCEAN128, but
        /// neither converter has a code ID for it.
        /// </summary>
        internal const int SYM_GS1_128 = 47;
        /// <summary>
        /// IDs 48 through 51 have Any table entries and no code ID in either converter.
        /// </summary>
        internal const int SYM_HANXIN = 48;
        internal const int SYM_GRIDMATRIX = 49;
        internal const int SYM_POSTALS = 50;
        internal const int SYM_US_POSTALS1 = 51;
        /// <summary>
        /// One past the highest ID (51), and the length of _SymIdToSymbology. Because the array is
        /// declared as new Sym[NUM_SYMBOLOGIES], its initializer must list exactly this many
        /// entries or the code will not compile, so adding an ID means adding a table entry as
        /// well.
        /// </summary>
        internal const int NUM_SYMBOLOGIES = 52;
        /// <summary>
        /// Lies outside 0 to NUM_SYMBOLOGIES - 1, so it must never index _SymIdToSymbology.
        /// ConvertHoneywellSymbology never produces it.
        /// </summary>
        internal const int SYM_ALL = 100;
        #endregion

        #region defines APIs Flags
        /// <summary>
        /// Mask bits named after the three value fields of SymFlagsRange.
        /// </summary>
        internal const int SYM_MASK_FLAGS = 0x0001;
        internal const int SYM_MASK_MIN_LEN = 0x0002;
        internal const int SYM_MASK_MAX_LEN = 0x0004;
        /// <summary>
        /// ORs to 0x0007, which sets all three mask bits at once.
        /// </summary>
        internal const int SYM_MASK_ALL = (SYM_MASK_FLAGS | SYM_MASK_MIN_LEN | SYM_MASK_MAX_LEN);

        //    UPCA
        internal const int SYMBOLOGY_ENABLE = 0x00000001;
        /// <summary>
        /// Each SYMBOLOGY_* value in this region is a single distinct bit, so any combination can
        /// share one Int32 such as dwFlags and be tested with &amp;.
        /// </summary>
        internal const int SYMBOLOGY_CHECK_ENABLE = 0x00000002;		//value = 0(do NOT include in UPC-A message), 1(include mod 10 check digit in UPC-A message)
        internal const int SYMBOLOGY_CHECK_TRANSMIT = 0x00000004;		//value = 0(check digit not transmitted as part of the symbol data), 1(transmitted as part of the symbol data)
        internal const int SYMBOLOGY_START_STOP_XMIT = 0x00000008;		//value = 0(bars and spaces stripped), 1(transmitted as part of the symbol data)
        internal const int SYMBOLOGY_ENABLE_APPEND_MODE = 0x00000010;		//value = 0(do nothing), 1(workstation converts UPC-A to EAN-13 by adding a leading zero)
        internal const int SYMBOLOGY_ENABLE_FULLASCII = 0x00000020;		//value = 0(do nothing), 1(full ASCII decoding = TRUE)

        //    UPCE
        internal const int SYMBOLOGY_NUM_SYS_TRANSMIT = 0x00000040;

        //    EAN/JAN
        internal const int SYMBOLOGY_2_DIGIT_ADDENDA = 0x00000080;
        /// <summary>
        /// The 2-digit and 5-digit addenda bits (0x80 and 0x100) are separate, so both can be set
        /// in the same value.
        /// </summary>
        internal const int SYMBOLOGY_5_DIGIT_ADDENDA = 0x00000100;
        internal const int SYMBOLOGY_ADDENDA_REQUIRED = 0x00000200;
        internal const int SYMBOLOGY_ADDENDA_SEPARATOR = 0x00000400;

        internal const int SYMBOLOGY_EXPANDED_UPCE = 0x00000800;  //value = 0(not allowed), 1(allows 8-digit code, converted to a 10-digit UPC-E).
        internal const int SYMBOLOGY_UPCE1_ENABLE = 0x00001000;  //value = 0(UPC-E1 refused), 1(UPC-E1 allowed).

        //    COMPOSITE
        internal const int SYMBOLOGY_COMPOSITE_UPC = 0x00002000;  //value = 0(no UPC/EAN included), 1(linear UPC/EAN)

        //    AZTEC
        internal const int SYMBOLOGY_AZTEC_RUNE = 0x00004000;  //value = 0(not allowed), 1(enabled)

        //    AUSTRALAIN POST
        internal const int SYMBOLOGY_AUSTRALIAN_BAR_WIDTH = 0x00010000;  //value = 0(not allowed), 1(True)

        //    UPC/EAN, 128
        internal const int SYMBOLOGY_UPC_FAR = 0x00020000;  //value = 0(disable), 1(enable) Far UPC Reading function which is effective in a dark environment using Halogen-vacuum fluorescent light.
        /// <summary>
        /// No constant here uses bit 0x8000 or any bit from 0x80000 through 0x02000000; the next
        /// constant, the Telepen bit, is 0x04000000.
        /// </summary>
        internal const int SYMBOLOGY_128_FAR = 0x00040000;  //value = 0(disable), 1(enable) Far 128 Reading function

        //    TELEPEN
        internal const int SYMBOLOGY_TELEPEN_OLD_STYLE = 0x04000000;  //value = 0(normal), 1(use old-style Telepen)

        //    POSICODE
        internal const int SYMBOLOGY_POSICODE_LIMITED_1 = 0x08000000;  //value = 0(disable), 1(Use 'A' in posicode limited mode)
        /// <summary>
        /// The two Posicode limited bits are independent of each other, and nothing in this class
        /// keeps them from being set together.
        /// </summary>
        internal const int SYMBOLOGY_POSICODE_LIMITED_2 = 0x10000000;  //value = 0(disable), 1(Use 'B' in posicode limited mode)

        //    CODABAR
        internal const int SYMBOLOGY_CODABAR_CONCATENATE = 0x20000000;  //value = 0(disable), 1(enable concatenate codabar)
        #endregion

        #region Structure
        /// <summary>
        /// With C#'s default sequential layout and three Int32 fields, this struct is a 12-byte
        /// block. Its fields line up with the first three fields of SymFlagsRange, so the two
        /// structs share a 12-byte prefix.
        /// </summary>
        internal struct SymFlagsOnly
        {
            /// <summary>
            /// Marshal.SizeOf reports 12 bytes for SymFlagsOnly and 20 for SymFlagsRange.
            /// </summary>
            public Int32 dwStructSize;
            /// <summary>
            /// The field the SYM_MASK_* constants are named for; SYM_MASK_ALL would set 0x0007
            /// here.
            /// </summary>
            public Int32 dwMask;
            /// <summary>
            /// A signed Int32, so bit 0x80000000 would make it negative; the highest SYMBOLOGY_*
            /// bit defined here is 0x20000000.
            /// </summary>
            public Int32 dwFlags;
        };

        /// <summary>
        /// Adds two Int32 length fields after the same three fields as SymFlagsOnly, for 20 bytes
        /// in all. Only the SymFlagsRange overloads of the read and write imports accept it.
        /// </summary>
        internal struct SymFlagsRange
        {
            public Int32 dwStructSize;
            public Int32 dwMask;
            public Int32 dwFlags;
            /// <summary>
            /// dwMinLen and dwMaxLen sit at byte offsets 12 and 16, after the fields shared with
            /// SymFlagsOnly.
            /// </summary>
            public Int32 dwMinLen;
            public Int32 dwMaxLen;
        };
        #endregion

        #region Static Methods
        /// <summary>
        /// The shared symbology for each SYM_* ID (the index); IDs it has no name for give Any.
        /// </summary>
        private static readonly Sym[] _SymIdToSymbology = new Sym[NUM_SYMBOLOGIES] {
            Sym.Aztec, Sym.Codabar, Sym.Code11, Sym.Code128, Sym.Code39, Sym.Code49, Sym.Code93, Sym.ECCUCC, Sym.DataMatrix, Sym.EAN8,
            Sym.EAN13, Sym.I25, Sym.Maxicode, Sym.MicroPDF417, Sym.OCR, Sym.PDF417, Sym.Postnet, Sym.QR, Sym.RSS, Sym.UPCA,
            Sym.UPCE, Sym.UPCE, Sym.ISBT, Sym.BritishPostal, Sym.CanadianPostal, Sym.AustralianPostal, Sym.IATA25, Sym.Codablock, Sym.JapanesePostal, Sym.Planet,
            Sym.DutchPostal, Sym.MSI, Sym.TLCode39, Sym.Trioptic, Sym.Code32, Sym.Strt25, Sym.Matrix25, Sym.Plessey, Sym.ChinaPostal, Sym.KoreaPostal,
            Sym.Telepen, Sym.Code16K, Sym.Posicode, Sym.CouponCode, Sym.USPS4CB, Sym.Any, Sym.Any, Sym.UCCEAN128, Sym.Any, Sym.Any,
            Sym.Any, Sym.Any };

        /// <summary>
        /// Converts a decoder code ID in two steps: the switch picks a SYM_* ID, then
        /// _SymIdToSymbology maps that ID to a shared name. Traced: 0x79 becomes SYM_UPCA (19), and
        /// table entry 19 is Sym.UPCA. A byte with no case returns Sym.Any, as do the code IDs
        /// whose table entries are Any.
        /// </summary>
        internal static SymbologyHelpersBase.Symbologies ConvertHoneywellSymbology(Byte bSymbology)
        {
            // 0 means "no case matched" for the check at the return. This works because no case
            // yields SYM_AZTEC, whose ID is also 0.
            SymbologyHelpersBase.Symbologies eSymbology = 0;

            // The casts below only carry the SYM_* number through the enum type until the table
            // lookup turns it into a real shared value.
            switch (bSymbology)
            {
                // Case order has no effect; the code IDs are listed out of numeric order, and C#
                // requires each one to be distinct.
                case 0x41:
                    eSymbology = (SymbologyHelpersBase.Symbologies)SYM_MSI;  //MSI
                    break;
                case 0x7A:
                    eSymbology = (SymbologyHelpersBase.Symbologies)SYM_UPCE0;  // UPC-E0
                    break;
                case 0x42:
                    eSymbology = (SymbologyHelpersBase.Symbologies)SYM_DUTCHPOST;  //DUTCH POST
                    break;
                case 0x43:
                    eSymbology = (SymbologyHelpersBase.Symbologies)SYM_PLANET;  //PLANET
                    break;
                case 0x51:
                    eSymbology = (SymbologyHelpersBase.Symbologies)SYM_TRIOPTIC;  //TRIOPTIC
                    break;
                case 0x61:
                    eSymbology = (SymbologyHelpersBase.Symbologies)SYM_DATAMATRIX;
                    break;
                case 0x71:
                    eSymbology = (SymbologyHelpersBase.Symbologies)SYM_EAN13;  //EAN13
                    break;
                case 0x68:
                    eSymbology = (SymbologyHelpersBase.Symbologies)SYM_CODE49;
                    break;
                case 0x6A:
                    eSymbology = (SymbologyHelpersBase.Symbologies)SYM_CODE128;
                    break;
                case 0x6F:
                    eSymbology = (SymbologyHelpersBase.Symbologies)SYM_CODE32;  //CODE32
                    break;
                case 0x3C:
                    eSymbology = (SymbologyHelpersBase.Symbologies)SYM_STRT25;  //STRT25
                    break;
                case 0x62:
                    eSymbology = (SymbologyHelpersBase.Symbologies)SYM_CODABAR;
                    break;
                case 0x6C:
                    eSymbology = (SymbologyHelpersBase.Symbologies)SYM_INT25;  //INTERLEAVED 2 OF 5
                    break;
                case 0x69:
                    eSymbology = (SymbologyHelpersBase.Symbologies)SYM_CODE93;
                    break;
                case 0x77:
                    eSymbology = (SymbologyHelpersBase.Symbologies)SYM_UPCE1;  // UPC-E1
                    break;
                case 0x4B:
                    eSymbology = (SymbologyHelpersBase.Symbologies)SYM_JAPOST;  // JAPAN POST
                    break;
                case 0x64:
                    eSymbology = (SymbologyHelpersBase.Symbologies)SYM_MICROPDF;  // MicroPDF/Micro PDF 417
                    break;
                case 0x44:
                    eSymbology = (SymbologyHelpersBase.Symbologies)SYM_IDTAG;  // ID Tag
                    break;
                case 0x65:
                    eSymbology = (SymbologyHelpersBase.Symbologies)SYM_CODE11;  // Code 11
                    break;
                // Table entry 7 for SYM_COMPOSITE is Sym.ECCUCC, so this code ID is reported as
                // ECCUCC.
                case 0x66:
                    eSymbology = (SymbologyHelpersBase.Symbologies)SYM_COMPOSITE;
                    break;
                case 0x4A:
                    eSymbology = (SymbologyHelpersBase.Symbologies)SYM_CODABLOCK;  // CODABLOCK
                    break;
                case 0x3F:
                    eSymbology = (SymbologyHelpersBase.Symbologies)SYM_PLESSEY;  // PLESSEY
                    break;
                case 0x6D:
                    eSymbology = (SymbologyHelpersBase.Symbologies)SYM_CHINAPOST;  // CHINA POST
                    break;
                case 0x78:
                    eSymbology = (SymbologyHelpersBase.Symbologies)SYM_ISBT;  // ISBT
                    break;
                case 0x52:
                    eSymbology = (SymbologyHelpersBase.Symbologies)SYM_BPO;  // BPO
                    break;
                case 0x67:
                    eSymbology = (SymbologyHelpersBase.Symbologies)SYM_PDF417;  // PDF 417
                    break;
                case 0x4F:
                    eSymbology = (SymbologyHelpersBase.Symbologies)SYM_AUSPOST;  //AUSTRALIAN POST
                    break;
                case 0x72:
                    eSymbology = (SymbologyHelpersBase.Symbologies)SYM_CANPOST;  // CANADA POST
                    break;
                case 0x4C:
                    eSymbology = (SymbologyHelpersBase.Symbologies)SYM_POSTNET;
                    break;
                // 0x6e has the same value as the 0x6E that ConvertSymbologyToHoneywell returns for
                // SYM_QR, so QR maps back to this case.
                case 0x6e:
                    eSymbology = (SymbologyHelpersBase.Symbologies)SYM_QR;  // QR Code
                    break;
                case 0x57:
                    eSymbology = (SymbologyHelpersBase.Symbologies)SYM_KOREAPOST;  // KOREAN POST
                    break;
                case 0x50:
                    eSymbology = (SymbologyHelpersBase.Symbologies)SYM_IATA25;  // IATA 2 of 5
                    break;
                case 0x73:
                    eSymbology = (SymbologyHelpersBase.Symbologies)SYM_RSS;  // RSS
                    break;
                case 0x79:
                    eSymbology = (SymbologyHelpersBase.Symbologies)SYM_UPCA;  // UPC A
                    break;
                case 0x74:
                    eSymbology = (SymbologyHelpersBase.Symbologies)SYM_POSICODE;  //POSICODE
                    break;
                case 0x54:
                    eSymbology = (SymbologyHelpersBase.Symbologies)SYM_CODE16K;  // CODE 16K
                    break;
                case 0x3D:
                    eSymbology = (SymbologyHelpersBase.Symbologies)SYM_TLCODE39;
                    break;
                case 0x49:
                    eSymbology = (SymbologyHelpersBase.Symbologies)SYM_COUPONCODE;  // Coupon Code
                    break;
                case 0x63:
                    eSymbology = (SymbologyHelpersBase.Symbologies)SYM_CODE39;
                    break;
                case 0x45:
                    eSymbology = (SymbologyHelpersBase.Symbologies)SYM_USPS4CB;  //USPS 4CB
                    break;
                // SYM_LABEL indexes an Any entry, so this case returns the same Sym.Any as an
                // unrecognised byte.
                case 0x4D:
                    eSymbology = (SymbologyHelpersBase.Symbologies)SYM_LABEL;  // LABEL
                    break;
            }

            // eSymbology holds a SYM_* ID; the shared enumeration numbers its members otherwise.
            return (eSymbology == 0) ? SymbologyHelpersBase.Symbologies.Any : _SymIdToSymbology[(int)eSymbology];
        }

        /// <summary>
        /// Maps a shared symbology value back to a one-byte decoder code ID. Values with no case
        /// return 0, including SYM_AZTEC and SYM_ALL, and so do those with no code ID in
        /// ConvertHoneywellSymbology (Matrix 2 of 5, MaxiCode, OCR, Telepen).
        /// </summary>
        internal static Byte ConvertSymbologyToHoneywell(SymbologyHelpersBase.Symbologies eSymbology)
        {
            Byte bSymbology = 0;

            // Each case label is a SYM_* ID cast to the enum type, so the input is matched by its
            // number against SYM_* IDs, not against the names in _SymIdToSymbology. Traced:
            // (Sym)SYM_UPCA, which is 19, gives 0x79, and passing 0x79 to
            // ConvertHoneywellSymbology returns table entry 19, Sym.UPCA.
            switch (eSymbology)
            {
                case (SymbologyHelpersBase.Symbologies)SYM_MSI:
                    bSymbology = 0x41;  //MSI
                    break;
                // SYM_UPCE0 and SYM_UPCE1 get different bytes here, so this direction keeps the
                // distinction that the table drops.
                case (SymbologyHelpersBase.Symbologies)SYM_UPCE0:
                    bSymbology = 0x7A;  // UPC-E0
                    break;
                case (SymbologyHelpersBase.Symbologies)SYM_DUTCHPOST:
                    bSymbology = 0x42;  //DUTCH POST
                    break;
                case (SymbologyHelpersBase.Symbologies)SYM_PLANET:
                    bSymbology = 0x43;  //PLANET
                    break;
                case (SymbologyHelpersBase.Symbologies)SYM_TRIOPTIC:
                    bSymbology = 0x51;  //TRIOPTIC
                    break;
                case (SymbologyHelpersBase.Symbologies)SYM_DATAMATRIX:
                    bSymbology = 0x61;
                    break;
                case (SymbologyHelpersBase.Symbologies)SYM_EAN13:
                    bSymbology = 0x71;  //EAN13
                    break;
                case (SymbologyHelpersBase.Symbologies)SYM_CODE49:
                    bSymbology = 0x68;
                    break;
                case (SymbologyHelpersBase.Symbologies)SYM_CODE128:
                    bSymbology = 0x6A;
                    break;
                case (SymbologyHelpersBase.Symbologies)SYM_CODE32:
                    bSymbology = 0x6F;  //CODE32
                    break;
                case (SymbologyHelpersBase.Symbologies)SYM_STRT25:
                    bSymbology = 0x3C;  //STRT25
                    break;
                case (SymbologyHelpersBase.Symbologies)SYM_CODABAR:
                    bSymbology = 0x62;
                    break;
                case (SymbologyHelpersBase.Symbologies)SYM_INT25:
                    bSymbology = 0x6C;  //INTERLEAVED 2 OF 5
                    break;
                case (SymbologyHelpersBase.Symbologies)SYM_CODE93:
                    bSymbology = 0x69;
                    break;
                case (SymbologyHelpersBase.Symbologies)SYM_MATRIX25:
                    bSymbology = 0x00;  // MATRIX2OF5 
                    break;
                case (SymbologyHelpersBase.Symbologies)SYM_UPCE1:
                    bSymbology = 0x77;  // UPC-E1
                    break;
                case (SymbologyHelpersBase.Symbologies)SYM_JAPOST:
                    bSymbology = 0x4B;  // JAPAN POST
                    break;
                case (SymbologyHelpersBase.Symbologies)SYM_MICROPDF:
                    bSymbology = 0x64;  // MicroPDF/Micro PDF 417
                    break;
                case (SymbologyHelpersBase.Symbologies)SYM_IDTAG:
                    bSymbology = 0x44;  // ID Tag
                    break;
                case (SymbologyHelpersBase.Symbologies)SYM_MAXICODE:
                    bSymbology = 0x00;  // MaxiCode
                    break;
                case (SymbologyHelpersBase.Symbologies)SYM_CODE11:
                    bSymbology = 0x65;  // Code 11
                    break;
                case (SymbologyHelpersBase.Symbologies)SYM_COMPOSITE:
                    bSymbology = 0x66;
                    break;
                case (SymbologyHelpersBase.Symbologies)SYM_OCR:
                    bSymbology = 0x00;  // Raw OCR
                    break;
                case (SymbologyHelpersBase.Symbologies)SYM_CODABLOCK:
                    bSymbology = 0x4A;  // CODABLOCK
                    break;
                case (SymbologyHelpersBase.Symbologies)SYM_PLESSEY:
                    bSymbology = 0x3F;  // PLESSEY
                    break;
                case (SymbologyHelpersBase.Symbologies)SYM_CHINAPOST:
                    bSymbology = 0x6D;  // CHINA POST
                    break;
                case (SymbologyHelpersBase.Symbologies)SYM_ISBT:
                    bSymbology = 0x78;  // ISBT
                    break;
                case (SymbologyHelpersBase.Symbologies)SYM_BPO:
                    bSymbology = 0x52;  // BPO
                    break;
                case (SymbologyHelpersBase.Symbologies)SYM_PDF417:
                    bSymbology = 0x67;  // PDF 417
                    break;
                case (SymbologyHelpersBase.Symbologies)SYM_AUSPOST:
                    bSymbology = 0x4F;  //AUSTRALIAN POST
                    break;
                case (SymbologyHelpersBase.Symbologies)SYM_CANPOST:
                    bSymbology = 0x72;  // CANADA POST
                    break;
                case (SymbologyHelpersBase.Symbologies)SYM_POSTNET:
                    bSymbology = 0x4C;
                    break;
                case (SymbologyHelpersBase.Symbologies)SYM_QR:
                    bSymbology = 0x6E;  // QR Code
                    break;
                case (SymbologyHelpersBase.Symbologies)SYM_KOREAPOST:
                    bSymbology = 0x57;  // KOREAN POST
                    break;
                case (SymbologyHelpersBase.Symbologies)SYM_IATA25:
                    bSymbology = 0x50;  // IATA 2 of 5
                    break;
                case (SymbologyHelpersBase.Symbologies)SYM_RSS:
                    bSymbology = 0x73;  // RSS
                    break;
                case (SymbologyHelpersBase.Symbologies)SYM_UPCA:
                    bSymbology = 0x79;  // UPC A
                    break;
                case (SymbologyHelpersBase.Symbologies)SYM_TELEPEN:
                    bSymbology = 0x00;  // TELEPEN
                    break;
                case (SymbologyHelpersBase.Symbologies)SYM_POSICODE:
                    bSymbology = 0x74;  //POSICODE
                    break;
                case (SymbologyHelpersBase.Symbologies)SYM_CODE16K:
                    bSymbology = 0x54;  // CODE 16K
                    break;
                case (SymbologyHelpersBase.Symbologies)SYM_TLCODE39:
                    bSymbology = 0x3D;
                    break;
                case (SymbologyHelpersBase.Symbologies)SYM_COUPONCODE:
                    bSymbology = 0x49;  // Coupon Code
                    break;
                case (SymbologyHelpersBase.Symbologies)SYM_CODE39:
                    bSymbology = 0x63;
                    break;
                case (SymbologyHelpersBase.Symbologies)SYM_USPS4CB:
                    bSymbology = 0x45;  //USPS 4CB
                    break;
                // 0x4D matches the case that ConvertHoneywellSymbology turns into SYM_LABEL, whose
                // table entry is Any.
                case (SymbologyHelpersBase.Symbologies)SYM_LABEL:
                    bSymbology = 0x4D;  // LABEL
                    break;
            }

            return bSymbology;
        }
        #endregion
    }
}
