/*
 * Wraps the native itcscan.dll scanner API so the rest of the program can open a scanner, switch
 * its scan engine on and off, read one barcode synchronously and send a symbology configuration.
 * The only instance state is _ScannerHandle: ScanInit fills it, ScanUninit clears it, and
 * ScannerEnable, WaitForScan and ScanUninit make no native call while it is zero, so ScanInit has
 * to run before the others do anything. ConfigureScanEngineSymbologies builds a byte stream of
 * three-byte entries by calling ConfigureSymbology for each chosen symbology, then for every other
 * enum value, and passes the whole stream to S9Cconfig.setConfig. WaitForScan reads into an
 * unmanaged buffer, decodes the bytes as ASCII and maps the numeric symbology through the static
 * _SymbologyMapping table.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using System.Reflection;

using MfgBase;

namespace MfgIntermecNativeWM
{
    /// <summary>
    /// This will use the native itcscan.dll file from Intermec for handling various barcode scanning functions
    /// on Windows Mobile devices. For more technical documentation on this DLL, please refer to the
    /// "Intermec Developer's Library".
    /// </summary>
    internal class ScannerWrapper
    {
        /// <summary>
        /// Each value is cast to byte and written as the first byte of an entry built by
        /// IntAddParam. Several symbologies share one group and differ only in the second byte:
        /// EAN13, EAN8, UPCA and UPCE all write under UPC_EAN, with enable parameters 0x43, 0x42,
        /// 0x40 and 0x41. The largest value, 0xFF, still fits in one byte.
        /// </summary>
        private enum tagISCPSetupGroup
        {
            POSTNET = 0x30, /* '0' */
            PLANET = 0x31, /* '1' */
            BRITISH_POST = 0x32, /* '2' */
            CANADIAN_POST = 0x33, /* '3' */
            AUSTRALIA_POST = 0x34, /* '4' */
            JAPAN_POST = 0x35, /* '5' */
            DUTCH_POST = 0x36, /* '6' */
            ITC_ISCP_SETUP_GROUP_AZTEC = 0x53, /* 'S' */
            ITC_ISCP_SETUP_GROUP_BCC412 = 0x58, /* 'X' */
            ITC_ISCP_SETUP_GROUP_CODABAR = 0x40, /* '@' */
            ITC_ISCP_SETUP_GROUP_CODABLOCK = 0x4D, /* 'M' */
            ITC_ISCP_SETUP_GROUP_CODE11 = 0x4A, /* 'J' */
            ITC_ISCP_SETUP_GROUP_CODE16K = 0x51, /* 'Q' */
            ITC_ISCP_SETUP_GROUP_CODE39 = 0x42, /* 'B' */
            ITC_ISCP_SETUP_GROUP_CODE49 = 0x50, /* 'P' */
            ITC_ISCP_SETUP_GROUP_CODE93 = 0x41, /* 'A' */
            ITC_ISCP_SETUP_GROUP_CODE128 = 0x43, /* 'C' */
            ITC_ISCP_SETUP_GROUP_DATAMATRIX = 0x54, /* 'T' */
            ITC_ISCP_SETUP_GROUP_INTERLEAVED_2OF5 = 0x44, /* 'D' */
            ITC_ISCP_SETUP_GROUP_MATRIX_2OF5 = 0x45, /* 'E' */
            ITC_ISCP_SETUP_GROUP_MAXICODE = 0x52, /* 'R' */
            ITC_ISCP_SETUP_GROUP_MSICODE = 0x46, /* 'F' */
            ITC_ISCP_SETUP_GROUP_PDF417 = 0x4C, /* 'L' */
            ITC_ISCP_SETUP_GROUP_PLESSYCODE = 0x47, /* 'G' */
            ITC_ISCP_SETUP_GROUP_QRCODE = 0x55, /* 'U' */
            ITC_ISCP_SETUP_GROUP_RSS = 0x4F, /* 'O' */
            ITC_ISCP_SETUP_GROUP_STANDARD_2OF5 = 0x48, /* 'H' */
            ITC_ISCP_SETUP_GROUP_TELEPEN = 0x49, /* 'I' */
            ITC_ISCP_SETUP_GROUP_TLC39 = 0x4E, /* 'N' */
            ITC_ISCP_SETUP_GROUP_UCCCOMPISITE = 0x56, /* 'V' */
            ITC_ISCP_SETUP_GROUP_UPC_EAN = 0x4B, /* 'K' */
            ITC_ISCP_SETUP_GROUP_MESSAGE_FORMAT = 0x60, /* '`' */
            ITC_ISCP_SETUP_GROUP_SERIAL_INTERFACE = 0x63, /* 'c' */
            ITC_ISCP_SETUP_GROUP_DATA_EDITING = 0x65, /* 'e' */
            ITC_ISCP_SETUP_GROUP_BLUETOOTH = 0x66, /* 'f' */
            ITC_ISCP_SETUP_GROUP_DECODING_SECURITY = 0x71, /* 'q' */
            ITC_ISCP_SETUP_GROUP_BEEP_LED_INDICATOR = 0x72, /* 'r' */
            ITC_ISCP_SETUP_GROUP_TRIGGER_SETTINGS = 0x70, /* 'p' */
            ITC_ISCP_SETUP_GROUP_SETUP_CONFIG = 0x74, /* 't' */
            ITC_ISCP_SETUP_GROUP_IMAGER_SETTINGS = 0x7B, /* '{' */
            ITC_ISCP_SETUP_GROUP_ANTARES_SUPPORT = 0xFF, /* 'ÿ' */
        }

        /// <summary>
        /// The same constant both sizes the Marshal.AllocHGlobal buffer and is reported to the
        /// driver as dwDataBufferSize. The two must stay equal, so change only this constant, never
        /// one of the two uses alone.
        /// </summary>
        private const int READ_BUFFER_SIZE = 2048;

        /// <summary>
        /// Native handle written through the ref argument of ITCSCAN_Open. Zero is the "no device"
        /// marker: ScanUninit resets it to zero, so a second ScanUninit call, and any later
        /// ScannerEnable or WaitForScan call, does nothing until ScanInit runs again.
        /// </summary>
        private int _ScannerHandle;

        /// <summary>
        /// Structure used for synchronous scanning operations.
        /// </summary>
        private struct READ_DATA_STRUCT
        {
            /// <summary>
            /// The struct is passed by ref to ITCSCAN_SyncRead with default sequential layout, so
            /// field order and field types must match the native structure. Reordering, adding or
            /// resizing a field shifts every later field. WaitForScan owns rgbDataBuffer: it
            /// allocates the buffer before the call and frees it afterward.
            /// </summary>
            public IntPtr rgbDataBuffer;            // buffer for scanned data result
            public int dwDataBufferSize;            // allocated buffer size
            public int dwBytesReturned;             // actual size of the scan result
            public int dwTimeout;                   // scanner wait time in miliseconds
            public int iSymbology;                  // symbology type of the scanned data
            public int iDataType;                   // General or S60 type
        };

        /// <summary>
        /// Defines the glue data structure that allows Intermec symbology IDs to be converted
        /// to their SymbologyHelpersBase equivalents.
        /// </summary>
        private class SymbologyMap
        {
            /// <summary>
            /// One row of the lookup table. IntermecID holds the driver's numeric symbology code,
            /// as returned in READ_DATA_STRUCT.iSymbology, and ITSNID holds the matching enum
            /// value. Both conversion methods scan the rows in array order.
            /// </summary>
            public int IntermecID;
            public SymbologyHelpersBase.Symbologies ITSNID;

            /// <summary>
            /// Leaves IntermecID at 0 and ITSNID at the enum's default value. The table itself only
            /// uses the two-argument constructor.
            /// </summary>
            public SymbologyMap()
            {
            }

            public SymbologyMap(int IntID, SymbologyHelpersBase.Symbologies IID)
            {
                IntermecID = IntID;
                ITSNID = IID;
            }
        }

        /// <summary>
        /// Static map between Intermec Symbology IDs and SymbologyHelpersBase Symbology IDs.
        /// NOTE: Some symbologies are missing with their corresponding correct IDs, so
        /// I've just mapped over the ones with a direct correlation.
        /// </summary>
        private static SymbologyMap[] _SymbologyMapping = new SymbologyMap[]{
            new SymbologyMap(5, SymbologyHelpersBase.Symbologies.Codabar),
                new SymbologyMap(10, SymbologyHelpersBase.Symbologies.Code11),
                new SymbologyMap(7, SymbologyHelpersBase.Symbologies.Code128),
                new SymbologyMap(1, SymbologyHelpersBase.Symbologies.Code39),
                new SymbologyMap(22, SymbologyHelpersBase.Symbologies.Code39),
                new SymbologyMap(2, SymbologyHelpersBase.Symbologies.Code93),
                new SymbologyMap(23, SymbologyHelpersBase.Symbologies.DataMatrix),
                new SymbologyMap(6, SymbologyHelpersBase.Symbologies.EAN13),
                new SymbologyMap(4, SymbologyHelpersBase.Symbologies.I25),
                new SymbologyMap(15, SymbologyHelpersBase.Symbologies.Matrix25),
                new SymbologyMap(18, SymbologyHelpersBase.Symbologies.Maxicode),
                new SymbologyMap(11, SymbologyHelpersBase.Symbologies.MSI),
                new SymbologyMap(12, SymbologyHelpersBase.Symbologies.PDF417),
                new SymbologyMap(24, SymbologyHelpersBase.Symbologies.QR),
                new SymbologyMap(25, SymbologyHelpersBase.Symbologies.RSS),        // 14    
                new SymbologyMap(6, SymbologyHelpersBase.Symbologies.UPCA),
                };

        /// <summary>
        /// Opens the first accessible scanner device
        /// </summary>
        /// <returns>True if successful.</returns>
        [DllImport("itcscan.dll")]
        private static extern int ITCSCAN_Open(ref int ScannerHandle, string strDeviceName);

        /// <summary>
        /// Closes the specified device handle.
        /// </summary>
        /// <returns>True if successful.</returns>
        [DllImport("itcscan.dll")]
        private static extern int ITCSCAN_Close(int ScannerHandle);

        /// <summary>
        /// Enables or disables the laser scanning.
        /// </summary>
        /// <returns>True if successful.</returns>
        [DllImport("itcscan.dll")]
        private static extern int ITCSCAN_SetScannerEnable(int ScannerHandle, int OnOff);

        /// <summary>
        /// Synchronous scan operation.
        /// </summary>
        /// <returns>True if successful.</returns>
        [DllImport("itcscan.dll")]
        private static extern int ITCSCAN_SyncRead(int ScannerHandle, ref READ_DATA_STRUCT ReadDataStruct);

        /// <summary>
        /// Cancel an existing operation.
        /// </summary>
        /// <returns>True if successful.</returns>
        [DllImport("itcscan.dll")]
        private static extern int ITCSCAN_CancelRead(int ScannerHandle, int FlushBufferedData, IntPtr pdwTotalDiscardedMessages, IntPtr pdwTotalDiscardedBytes);

        /// <summary>
        /// Initializes the scanner class.  Only call this once.
        /// </summary>
        /// <returns></returns>
        public bool ScanInit()
        {
            // Stays false if the open call returns a negative code or the P/Invoke throws, for
            // example when the DLL can't be loaded. The empty catch swallows that exception, so
            // the caller only sees false and nothing is logged.
            bool bRet = false;

            try
            {
                int iRes = 0;

                // The device name "default" is passed as given, and the handle is written straight
                // into the field. Calling ScanInit again replaces _ScannerHandle with the new
                // result, so keep to one ScanInit per ScanUninit.
                iRes = ITCSCAN_Open(ref _ScannerHandle, "default");
                
                // A result of zero or more counts as success; only negative codes are failures.
                // Success is judged from the return code alone and not from the handle value.
                if (iRes >= 0)
                {
                    bRet = true;
                }
            }
            catch
            {
            }

            return bRet;
        }

        /// <summary>
        /// This only needs to be called once.
        /// </summary>
        public void ScanUninit()
        {
            try
            {
                // A zero handle means ScanInit never succeeded or ScanUninit already ran. In that
                // case no native call is made.
                if (_ScannerHandle != 0)
                {
                    // The engine is turned off before the handle is closed, because the handle can
                    // no longer be used once it is closed. The return codes of both calls are
                    // ignored, so only thrown exceptions reach the error log.
                    ITCSCAN_SetScannerEnable(_ScannerHandle, 0);
                    ITCSCAN_Close(_ScannerHandle);
                    // Clearing the handle turns later ScannerEnable and WaitForScan calls into
                    // no-ops that do nothing, and WaitForScan then returns false.
                    _ScannerHandle = 0;
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.ReportError( "ScanInit: " + ex.Message );
            }
        }

        /// <summary>
        /// Actually starts the scanner engine. Will fail if the scanner is already enabled.
        /// </summary>
        /// <param name="bEnable">True = Scanner Enabled, else Disable</param>
        public void ScannerEnable(bool bEnable)
        {
            try
            {
                if (_ScannerHandle != 0)
                {
                    // The bool is mapped to 1 or 0 for the native OnOff argument. The native
                    // return code is discarded, so a refused enable or disable is silent here.
                    // This needs attention because WaitForScan turns the engine off after every
                    // good read, and a caller must call ScannerEnable(true) again before the next
                    // scan.
                    if ( bEnable )
                    {
                        ITCSCAN_SetScannerEnable( _ScannerHandle, 1 );
                    }
                    else
                    {
                        ITCSCAN_SetScannerEnable( _ScannerHandle, 0 );
                    }
                }
            }
            catch ( Exception ex )
            {
                ErrorLogging.ReportError( "ScanInit: " + ex.Message );
            }
        }

        /// <summary>
        /// Appends one configuration entry of exactly three bytes: group, parameter and value, in
        /// that order. Every write to the configuration stream in this class goes through this
        /// method, so the finished array is always a whole number of entries. For example, 20
        /// entries give 60 bytes.
        /// </summary>
        private void IntAddParam(System.IO.MemoryStream msCfg, byte b0, byte b1, byte b2)
        {
            msCfg.WriteByte(b0);
            msCfg.WriteByte(b1);
            msCfg.WriteByte(b2);
        }

        /// <summary>
        /// Reduces any integer option to a one-byte flag: zero gives 0 and every nonzero value
        /// gives 1. So 5, -3 and 1 all become 0x01, and only 0 becomes 0x00.
        /// </summary>
        private byte GetBitOpt(int IntOpt)
        {
            byte btOpt = (IntOpt == 0) ? (byte)0x00 : (byte)0x01;
            return btOpt;
        }

        /// <summary>
        /// Appends the entries for one symbology. When that symbology counts as enabled, it is also
        /// added to listEnabledSymbologies so the caller can later disable everything else. The
        /// whole body sits in a try with an empty catch, so an exception partway through a case
        /// leaves that case's earlier entries in the stream and the caller is not told.
        /// </summary>
        private void ConfigureSymbology(System.IO.MemoryStream msCfg, List<SymbologyHelpersBase.Symbologies> listEnabledSymbologies, SymbologyHelpersBase.Symbologies Symbology, SymbologySettingsBase Options )
        {
            try
            {
                bool bEnabled = false;

                // Null Options means "enabled with defaults", and the default path in
                // ConfigureScanEngineSymbologies relies on this. With non-null Options, only
                // Options.Enabled decides.
                if (Options == null || Options.Enabled)
                {
                    bEnabled = true;
                }

                // Record which symbologies have been enabled so at the end we can disable all the others.
                if (bEnabled)
                {
                    // The disable loop passes a null list, but it always passes Options with
                    // Enabled false, so this Add is never reached with a null list. A null list
                    // together with enabled Options would throw here, the catch would swallow it,
                    // and no entries would be written.
                    listEnabledSymbologies.Add(Symbology);
                }

                // An enum value with no case here, such as Any, writes nothing and leaves the
                // stream unchanged. It is still added to the list above if it counts as enabled.
                switch (Symbology)
                {
                    case SymbologyHelpersBase.Symbologies.AustralianPostal:
                        // The single-entry cases all follow this pattern: one entry under
                        // parameter 0x40 whose value is 1 when bEnabled is true and 0 when it is
                        // false. The same pattern runs through the postal, Code16K, Code49,
                        // Code93, DataMatrix, Matrix25, Maxicode, MSI, PDF417, Plessey, QR, RSS,
                        // Telepen, TLCode39 and ECCUCC cases.
                        IntAddParam(msCfg, (byte)tagISCPSetupGroup.AUSTRALIA_POST, 0x40, (byte)(bEnabled ? 1 : 0));
                        break;
                    case SymbologyHelpersBase.Symbologies.Aztec:
                        // Enabled Aztec always writes 0x40=1 first. It then writes either the
                        // three-entry option set or two zero entries, depending on Options and
                        // IntOption7.
                        if (bEnabled)
                        {
                            IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_AZTEC, 0x40, 1);
                            if (Options != null)
                            {
                                // A positive IntOption7 selects the option set. The second byte is
                                // the group value itself, 0x53, with value 0x02. IntOption7 and
                                // IntOption6 then follow under 0x90 and 0x91, cast to byte, which
                                // keeps only the low 8 bits. For example, IntOption7=3 and
                                // IntOption6=300 write (0x53,0x90,3) and (0x53,0x91,44).
                                if (Options.IntOption7 > 0)
                                {
                                    IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_AZTEC, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_AZTEC, 0x02);
                                    IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_AZTEC, 0x90, (byte)Options.IntOption7);
                                    IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_AZTEC, 0x91, (byte)Options.IntOption6);
                                }
                                else
                                {
                                    // A zero or negative IntOption7 writes zeros under 0x53 and
                                    // 0x90. Parameter 0x91 is not written in this case.
                                    IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_AZTEC, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_AZTEC, 0x00);
                                    IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_AZTEC, 0x90, 0x00);
                                }
                            }
                            else
                            {
                                // Null Options produces exactly the same two zero entries as a
                                // non-positive IntOption7.
                                IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_AZTEC, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_AZTEC, 0x00);
                                IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_AZTEC, 0x90, 0x00);
                            }
                        }
                        else
                        {
                            // A disabled Aztec writes only its 0x40 entry. Its other parameters
                            // are left out of the stream.
                            IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_AZTEC, 0x40, 0);
                        }
                        break;
                    case SymbologyHelpersBase.Symbologies.BritishPostal:
                        IntAddParam(msCfg, (byte)tagISCPSetupGroup.BRITISH_POST, 0x40, (byte)(bEnabled ? 1 : 0));
                        break;
                    case SymbologyHelpersBase.Symbologies.CanadianPostal:
                        IntAddParam(msCfg, (byte)tagISCPSetupGroup.CANADIAN_POST, 0x40, (byte)(bEnabled ? 1 : 0));
                        break;
                    case SymbologyHelpersBase.Symbologies.Codabar:
                        // The Codabar, Code11, Code128, Code39, I25, EAN and UPC cases share this
                        // shape. When enabled, they write the enable entry and then either
                        // option-derived values or fixed defaults. When disabled, they write only
                        // the enable entry with value 0.
                        if (bEnabled)
                        {
                            IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_CODABAR, 0x40, 0x01);
                            if (Options != null)
                            {
                                // IntOption0, IntOption1 and IntOption2 are each reduced to 0 or 1
                                // by GetBitOpt. Note the mapping to parameters: IntOption0 goes to
                                // 0x4C, IntOption1 to 0x54 and IntOption2 to 0x58.
                                IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_CODABAR, 0x4C, GetBitOpt(Options.IntOption0));
                                IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_CODABAR, 0x54, GetBitOpt(Options.IntOption1));
                                IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_CODABAR, 0x58, GetBitOpt(Options.IntOption2));
                                // The pair 0x53/0x50 is set only when IntOption4 equals
                                // IntOption3. Parameter 0x50 then gets IntOption4 plus 2, so 8 and
                                // 8 give 10. Unequal values, such as 4 and 12, write 0 to both
                                // parameters.
                                if (Options.IntOption4 == Options.IntOption3)
                                {
                                    IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_CODABAR, 0x53, 0x01);
                                    IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_CODABAR, 0x50, (byte)(Options.IntOption4 + 2));
                                }
                                else
                                {
                                    IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_CODABAR, 0x53, 0x00);
                                    IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_CODABAR, 0x50, 0x00);
                                }
                            }
                            else
                            {
                                // The null-Options defaults write the same five parameters, all as
                                // zero, in a different order from the options branch: 0x58 comes
                                // first here.
                                IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_CODABAR, 0x58, 0x00);
                                IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_CODABAR, 0x4C, 0x00);
                                IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_CODABAR, 0x54, 0x00);
                                IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_CODABAR, 0x53, 0x00);
                                IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_CODABAR, 0x50, 0x00);
                            }
                        }
                        else
                        {
                            IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_CODABAR, 0x40, 0x00);
                        }
                        break;
                    case SymbologyHelpersBase.Symbologies.Codablock:
                        // Codablock writes two entries, 0x40 and 0x41, and both carry the same
                        // enabled value.
                        IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_CODABLOCK, 0x40, (byte)(bEnabled ? 1 : 0));
                        IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_CODABLOCK, 0x41, (byte)(bEnabled ? 1 : 0));
                        break;
                    case SymbologyHelpersBase.Symbologies.Code11:
                        if (bEnabled)
                        {
                            IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_CODE11, 0x40, 0x01);
                            if (Options != null)
                            {
                                // Only IntOption1 is read for Code11. Parameters 0x53 and 0x50 are
                                // always written as zero, whatever the options hold.
                                IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_CODE11, 0x54, GetBitOpt(Options.IntOption1));
                                IntAddParam(msCfg,(byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_CODE11, 0x53, 0x00 );
                                IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_CODE11, 0x50, 0x00);
                            }
                            else
                            {
                                IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_CODE11, 0x54, 0x00);
                                IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_CODE11, 0x53, 0x00);
                                IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_CODE11, 0x50, 0x00);
                            }
                        }
                        else
                        {
                            IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_CODE11, 0x40, 0x00);
                        }
                        break;
                    case SymbologyHelpersBase.Symbologies.Code128:
                        if (bEnabled)
                        {
                            IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_CODE128, 0x40, 0x01); 
                            if (Options != null)
                            {
                                // Code128 follows the Code11 layout: IntOption1 goes to 0x54, and
                                // 0x53 and 0x50 are fixed at zero.
                                IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_CODE128, 0x54, GetBitOpt(Options.IntOption1));
                                IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_CODE128, 0x53, 0x00);
                                IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_CODE128, 0x50, 0x00);
                            }
                            else
                            {
                                IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_CODE128, 0x54, 0x00);
                                IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_CODE128, 0x53, 0x00);
                                IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_CODE128, 0x50, 0x00);
                            }
                        }
                        else
                        {
                            IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_CODE128, 0x40, 0x00);
                        }
                        break;
                    case SymbologyHelpersBase.Symbologies.Code16K:
                        IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_CODE16K, 0x40, (byte)(bEnabled ? 1 : 0));
                        break;
                    case SymbologyHelpersBase.Symbologies.Code39:
                        if (bEnabled)
                        {
                            IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_CODE39, 0x40, 0x01);
                            if (Options != null)
                            {
                                // Four flags are taken in this order: IntOption3 to 0x5A,
                                // IntOption2 to 0x58, IntOption0 to 0x4C and IntOption1 to 0x54.
                                IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_CODE39, 0x5A, GetBitOpt(Options.IntOption3));
                                IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_CODE39, 0x58, GetBitOpt(Options.IntOption2));
                                IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_CODE39, 0x4C, GetBitOpt(Options.IntOption0));
                                IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_CODE39, 0x54, GetBitOpt(Options.IntOption1));
                                // The same equality rule as Codabar, but using IntOption6 and
                                // IntOption5. For example, 5 and 5 write 0x53=1 and 0x50=7, while
                                // 5 and 9 write zero to both.
                                if (Options.IntOption6 == Options.IntOption5)
                                {
                                    IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_CODE39, 0x53, 0x01);
                                    IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_CODE39, 0x50, (byte)(Options.IntOption6 + 2));
                                }
                                else
                                {
                                    IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_CODE39, 0x53, 0x00);
                                    IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_CODE39, 0x50, 0x00);
                                }
                            }
                            else
                            {
                                // The null-Options defaults write all six Code39 parameters as
                                // zero.
                                IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_CODE39, 0x5A, 0x00);
                                IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_CODE39, 0x58, 0x00);
                                IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_CODE39, 0x4C, 0x00);
                                IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_CODE39, 0x54, 0x00);
                                IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_CODE39, 0x53, 0x00);
                                IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_CODE39, 0x50, 0x00);
                            }
                        }
                        else
                        {
                            IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_CODE39, 0x40, 0x00);
                        }
                        break;
                    case SymbologyHelpersBase.Symbologies.Code49:
                        IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_CODE49, 0x40, (byte)(bEnabled ? 1 : 0));
                        break;
                    case SymbologyHelpersBase.Symbologies.Code93:
                        IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_CODE93, 0x40, (byte)(bEnabled ? 1 : 0));
                        break;
                    case SymbologyHelpersBase.Symbologies.DataMatrix:
                        IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_DATAMATRIX, 0x40, (byte)(bEnabled ? 1 : 0));
                        break;
                    case SymbologyHelpersBase.Symbologies.DutchPostal:
                        IntAddParam(msCfg, (byte)tagISCPSetupGroup.DUTCH_POST, 0x40, (byte)(bEnabled ? 1 : 0));
                        break;
                    case SymbologyHelpersBase.Symbologies.EAN13:
                        if (bEnabled)
                        {
                            // EAN13 has no group of its own. It switches on through parameter 0x43
                            // of the shared UPC_EAN group, not through 0x40, which in this group
                            // belongs to UPCA.
                            IntAddParam( msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_UPC_EAN, 0x43, 0x01 );
                            if ( Options != null )
                            {
                                // Parameters 0x45, 0x46 and 0x5D are written by EAN13, EAN8, UPCA
                                // and UPCE alike. When several of these are enabled, the stream
                                // holds one value per write, in call order.
                                IntAddParam( msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_UPC_EAN, 0x57, GetBitOpt( Options.IntOption0 ) );
                                IntAddParam( msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_UPC_EAN, 0x45, GetBitOpt( Options.IntOption1 ) );
                                IntAddParam( msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_UPC_EAN, 0x46, GetBitOpt( Options.IntOption2 ) );
                                IntAddParam( msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_UPC_EAN, 0x5D, GetBitOpt( Options.IntOption3 ) );
                            }
                            else
                            {
                                // These defaults differ from the other symbologies: 0x57 is
                                // written as 1, while the shared parameters 0x45, 0x46 and 0x5D
                                // are written as 0.
                                IntAddParam( msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_UPC_EAN, 0x57, 0x01 );
                                IntAddParam( msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_UPC_EAN, 0x45, 0x00 );
                                IntAddParam( msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_UPC_EAN, 0x46, 0x00 );
                                IntAddParam( msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_UPC_EAN, 0x5D, 0x00 );
                            }
                        }
                        else
                        {
                            IntAddParam( msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_UPC_EAN, 0x43, 0x00 );
                        }
                        break;
                    case SymbologyHelpersBase.Symbologies.EAN8:
                        if (bEnabled)
                        {
                            // EAN8 mirrors EAN13, using 0x42 for enabling and 0x56 in place of
                            // 0x57. The null-Options default again sets 0x56 to 1.
                            IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_UPC_EAN, 0x42, 0x01);
                            if ( Options != null)
                            {
                                IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_UPC_EAN, 0x56, GetBitOpt(Options.IntOption0));
                                IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_UPC_EAN, 0x45, GetBitOpt(Options.IntOption1));
                                IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_UPC_EAN, 0x46, GetBitOpt(Options.IntOption2));
                                IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_UPC_EAN, 0x5D, GetBitOpt(Options.IntOption3));
                            }
                            else
                            {
                                IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_UPC_EAN, 0x56, 0x01);
                                IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_UPC_EAN, 0x45, 0x00);
                                IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_UPC_EAN, 0x46, 0x00);
                                IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_UPC_EAN, 0x5D, 0x00);
                            }
                        }
                        else
                        {
                            IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_UPC_EAN, 0x42, 0x00);
                        }
                        break;
                    case SymbologyHelpersBase.Symbologies.I25:
                        if (bEnabled)
                        {
                            IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_INTERLEAVED_2OF5, 0x40, 0x01); 
                            if (Options != null)
                            {
                                // I25 reads IntOption0 into 0x4C and IntOption1 into 0x54.
                                // Parameters 0x53 and 0x50 are always written as zero.
                                IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_INTERLEAVED_2OF5, 0x4C, GetBitOpt(Options.IntOption0));
                                IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_INTERLEAVED_2OF5, 0x54, GetBitOpt(Options.IntOption1));
                                IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_INTERLEAVED_2OF5, 0x53, 0x00);
                                IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_INTERLEAVED_2OF5, 0x50, 0x00);
                            }
                            else
                            {
                                IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_INTERLEAVED_2OF5, 0x4C, 0x00);
                                IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_INTERLEAVED_2OF5, 0x54, 0x00);
                                IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_INTERLEAVED_2OF5, 0x53, 0x00);
                                IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_INTERLEAVED_2OF5, 0x50, 0x00);
                            }
                        }
                        else
                        {
                            IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_INTERLEAVED_2OF5, 0x40, 0x00);
                        }
                        break;
                    case SymbologyHelpersBase.Symbologies.JapanesePostal:
                        IntAddParam(msCfg, (byte)tagISCPSetupGroup.JAPAN_POST, 0x40, (byte)(bEnabled ? 1 : 0));
                        break;
                    case SymbologyHelpersBase.Symbologies.Matrix25:
                        IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_MATRIX_2OF5, 0x40, (byte)(bEnabled ? 1 : 0));
                        break;
                    case SymbologyHelpersBase.Symbologies.Maxicode:
                        IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_MAXICODE, 0x40, (byte)(bEnabled ? 1 : 0));
                        break;
                    case SymbologyHelpersBase.Symbologies.MSI:
                        IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_MSICODE, 0x40, (byte)(bEnabled ? 1 : 0));
                        break;
                    case SymbologyHelpersBase.Symbologies.PDF417:
                        IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_PDF417, 0x40, (byte)(bEnabled ? 1 : 0));
                        break;
                    case SymbologyHelpersBase.Symbologies.Planet:
                        IntAddParam(msCfg, (byte)tagISCPSetupGroup.PLANET, 0x40, (byte)(bEnabled ? 1 : 0));
                        break;
                    case SymbologyHelpersBase.Symbologies.Plessey:
                        IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_PLESSYCODE, 0x40, (byte)(bEnabled ? 1 : 0));
                        break;
                    case SymbologyHelpersBase.Symbologies.Postnet:
                        IntAddParam(msCfg, (byte)tagISCPSetupGroup.POSTNET, 0x40, (byte)(bEnabled ? 1 : 0));
                        break;
                    case SymbologyHelpersBase.Symbologies.QR:
                        IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_QRCODE, 0x40, (byte)(bEnabled ? 1 : 0));
                        break;
                    case SymbologyHelpersBase.Symbologies.RSS:
                        IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_RSS, 0x40, (byte)(bEnabled ? 1 : 0));
                        break;
                    case SymbologyHelpersBase.Symbologies.Telepen:
                        IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_TELEPEN, 0x40, (byte)(bEnabled ? 1 : 0));
                        break;
                    case SymbologyHelpersBase.Symbologies.TLCode39:
                        IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_TLC39, 0x40, (byte)(bEnabled ? 1 : 0));
                        break;
                    case SymbologyHelpersBase.Symbologies.ECCUCC:
                        IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_UCCCOMPISITE, 0x40, (byte)(bEnabled ? 1 : 0));
                        break;
                    case SymbologyHelpersBase.Symbologies.UPCA:
                        if (bEnabled)
                        {
                            // UPCA switches on through 0x40 of the UPC_EAN group. Its disable
                            // entry only clears 0x40 and leaves the shared 0x45, 0x46 and 0x5D
                            // parameters untouched.
                            IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_UPC_EAN, 0x40, 0x01);
                            if (Options != null)
                            {
                                // A nonzero IntOption6 forces both flags to 1. Otherwise each flag
                                // follows its own option. For example, IntOption6=0, IntOption0=0
                                // and IntOption1=2 give btA=0 and btB=1, while IntOption6=1 gives
                                // 1 for both.
                                byte btA = (Options.IntOption6 != 0 || Options.IntOption0 != 0) ? (byte)0x1 : (byte)0x0;
                                byte btB = (Options.IntOption6 != 0 || Options.IntOption1 != 0) ? (byte)0x1 : (byte)0x0;
                                IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_UPC_EAN, 0x54, btA);
                                IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_UPC_EAN, 0x58, btB);
                                IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_UPC_EAN, 0x45, GetBitOpt(Options.IntOption2));
                                IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_UPC_EAN, 0x46, GetBitOpt(Options.IntOption3));
                                IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_UPC_EAN, 0x5D, GetBitOpt(Options.IntOption4));
                                // Parameter 0x5A is always written as zero for UPCA, even when
                                // options are supplied.
                                IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_UPC_EAN, 0x5A, 0x00 );
                            }
                            else
                            {
                                // With null Options, parameters 0x54 and 0x58 default to 1, and
                                // everything else defaults to 0.
                                IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_UPC_EAN, 0x54, 0x01);
                                IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_UPC_EAN, 0x58, 0x01);
                                IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_UPC_EAN, 0x45, 0x00);
                                IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_UPC_EAN, 0x46, 0x00);
                                IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_UPC_EAN, 0x5D, 0x00);
                                IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_UPC_EAN, 0x5A, 0x00);
                            }
                        }
                        else
                        {
                            IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_UPC_EAN, 0x40, 0x00);
                        }
                        break;
                    case SymbologyHelpersBase.Symbologies.UPCE:
                        if (bEnabled)
                        {
                            // UPCE switches on through 0x41 of the UPC_EAN group and also writes
                            // 0x54, which UPCA writes too.
                            IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_UPC_EAN, 0x41, 0x01); 
                            if (Options != null)
                            {
                                // Same rule as UPCA, but IntOption7 is the override and btB goes
                                // to 0x59 instead of 0x58. For example, IntOption7=0, IntOption0=4
                                // and IntOption1=0 give btA=1 and btB=0.
                                byte btA = (Options.IntOption7 != 0 || Options.IntOption0 != 0) ? (byte)0x1 : (byte)0x0;
                                byte btB = (Options.IntOption7 != 0 || Options.IntOption1 != 0) ? (byte)0x1 : (byte)0x0;
                                IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_UPC_EAN, 0x54, btA);
                                IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_UPC_EAN, 0x59, btB);
                                IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_UPC_EAN, 0x45, GetBitOpt(Options.IntOption2));
                                IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_UPC_EAN, 0x46, GetBitOpt(Options.IntOption3));
                                IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_UPC_EAN, 0x5D, GetBitOpt(Options.IntOption4));
                                // IntOption6 is reduced to a flag under 0x5B. IntOption5 is not
                                // read by this case.
                                IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_UPC_EAN, 0x5B, GetBitOpt(Options.IntOption6));
                            }
                            else
                            {
                                IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_UPC_EAN, 0x54, 0x01);
                                IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_UPC_EAN, 0x59, 0x01);
                                IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_UPC_EAN, 0x45, 0x00);
                                IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_UPC_EAN, 0x46, 0x00);
                                IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_UPC_EAN, 0x5D, 0x00);
                                IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_UPC_EAN, 0x5B, 0x00);
                            }
                        }
                        else
                        {
                            IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_UPC_EAN, 0x41, 0x00);
                        }
                        break;
                    // UCCEAN128 writes nothing, whether enabled or disabled. If it is enabled it
                    // is still added to the list, so the disable loop skips it.
                    case SymbologyHelpersBase.Symbologies.UCCEAN128:
                        break;
                }                
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sets the configuration specified in the SymbologyConfigList.
        /// </summary>
        public void ConfigureScanEngineSymbologies(SymbologyHelpersBase.Symbologies SpecificSymbology, SymbologySettingsBaseList SymbologyConfigList)
        {
            // Filled by ConfigureSymbology with every symbology it treated as enabled. The loop at
            // the end writes disable entries for all enum values not in this list.
            List<SymbologyHelpersBase.Symbologies> listEnabledSymbologies = new List<SymbologyHelpersBase.Symbologies>();

            try
            {
                using (System.IO.MemoryStream msCfg = new System.IO.MemoryStream())
                {
                    // The stream always starts with this single message-format entry, before any
                    // symbology entries are written.
                    IntAddParam(msCfg, (byte)tagISCPSetupGroup.ITC_ISCP_SETUP_GROUP_MESSAGE_FORMAT, 0x40, 0x00);
                    // Any means "configure a set": either the caller's customized list or the
                    // built-in defaults. Any other value enables only that one symbology, with its
                    // default settings. For example, Code39 produces Code39's enable and default
                    // entries, and every other enum value then gets its disable entry.
                    if (SpecificSymbology == SymbologyHelpersBase.Symbologies.Any)
                    {
                        // Only list entries with Enabled set are processed here, and their
                        // settings are passed along as Options. Disabled entries are handled by
                        // the final disable loop. The symbology is taken from the settings object
                        // (s.Symbology), not from the dictionary key.
                        if ( SymbologyConfigList.UseCustomizedSymbologies )
                        {
                            // Specialized
                            foreach (KeyValuePair<SymbologyHelpersBase.Symbologies, SymbologySettingsBase> kvp in SymbologyConfigList.List)
                            {
                                SymbologySettingsBase s = kvp.Value;
                                if ( s.Enabled )
                                {
                                    ConfigureSymbology(msCfg, listEnabledSymbologies, s.Symbology, s);
                                }
                            }
                        }
                        else
                        {
                            // Thirteen symbologies are configured with null Options, which
                            // ConfigureSymbology treats as enabled with each case's built-in
                            // defaults.
                            ConfigureSymbology(msCfg, listEnabledSymbologies, SymbologyHelpersBase.Symbologies.Aztec, null);
                            ConfigureSymbology(msCfg, listEnabledSymbologies, SymbologyHelpersBase.Symbologies.Codabar, null);
                            ConfigureSymbology(msCfg, listEnabledSymbologies, SymbologyHelpersBase.Symbologies.Code39, null);
                            ConfigureSymbology(msCfg, listEnabledSymbologies, SymbologyHelpersBase.Symbologies.Code128, null);
                            ConfigureSymbology(msCfg, listEnabledSymbologies, SymbologyHelpersBase.Symbologies.DataMatrix, null);
                            ConfigureSymbology(msCfg, listEnabledSymbologies, SymbologyHelpersBase.Symbologies.EAN13, null);
                            ConfigureSymbology(msCfg, listEnabledSymbologies, SymbologyHelpersBase.Symbologies.EAN8, null);
                            ConfigureSymbology(msCfg, listEnabledSymbologies, SymbologyHelpersBase.Symbologies.I25, null);
                            ConfigureSymbology(msCfg, listEnabledSymbologies, SymbologyHelpersBase.Symbologies.Maxicode, null);
                            ConfigureSymbology(msCfg, listEnabledSymbologies, SymbologyHelpersBase.Symbologies.QR, null);
                            ConfigureSymbology(msCfg, listEnabledSymbologies, SymbologyHelpersBase.Symbologies.RSS, null);
                            ConfigureSymbology(msCfg, listEnabledSymbologies, SymbologyHelpersBase.Symbologies.UPCA, null);
                            ConfigureSymbology(msCfg, listEnabledSymbologies, SymbologyHelpersBase.Symbologies.UPCE, null);
                        }
                    }
                    else
                    {
                        ConfigureSymbology(msCfg, listEnabledSymbologies, SpecificSymbology, null);
                    }

                    // Turn the ones off that we are specifically not enabling here
                    foreach(SymbologyHelpersBase.Symbologies s in GetEnumValues(typeof(SymbologyHelpersBase.Symbologies)))
                    {
                        // Skipping enabled values means each enabled symbology gets no disable
                        // entry after its enable entry. All enable entries come before all disable
                        // entries in the stream.
                        if (!listEnabledSymbologies.Contains(s))
                        {
                            // A fresh settings object with Enabled false reaches each case's
                            // disable branch. It is paired with a null list because nothing is
                            // added to the list when a symbology is disabled.
                            SymbologySettingsBase sbs = new SymbologySettingsBase();
                            sbs.Enabled = false;
                            ConfigureSymbology(msCfg, null, s, sbs);
                        }
                    }

                    // The complete stream is sent in a single setConfig call, after all entries
                    // are written. If an exception escapes before this point, the partly built
                    // stream is dropped, nothing is sent, and the exception is logged. Exceptions
                    // inside ConfigureSymbology are swallowed there and never reach this log.
                    byte[] btCfg = msCfg.ToArray();
                    S9Cconfig.setConfig(btCfg);                    
                }

            }
            catch (Exception ex)
            {
                ErrorLogging.ReportError("ConfigureScanEngineSymbologies: " + ex.Message);
            }
        }

        /// <summary>
        /// Converts an Intermec symbology ID to the SymbologyHelpers.Symbologies ID.
        /// </summary>
        /// <param name="bSymbology"></param>
        /// <returns></returns>
        internal static SymbologyHelpersBase.Symbologies ConvertIntermecSymbology(byte bSymbology)
        {
            // Any is returned when no row matches. For example, code 3 is not in the table and
            // gives Any. The first matching row wins, so code 6 always gives EAN13 and never UPCA,
            // and codes 1 and 22 both give Code39.
            SymbologyHelpersBase.Symbologies s = SymbologyHelpersBase.Symbologies.Any;
            
            for ( int i = 0; i < _SymbologyMapping.Length; i++ )
            {
                if (_SymbologyMapping[i].IntermecID == bSymbology)
                {
                    s = _SymbologyMapping[i].ITSNID;
                    break;
                }
            }

            return s;
        }

        /// <summary>
        /// Converts a SymbologyHelpersBase Symbology to an Intermec Symbology.
        /// </summary>
        /// <param name="eSymbology"></param>
        /// <returns></returns>
        internal static byte ConvertSymbologyToIntermec( SymbologyHelpersBase.Symbologies eSymbology )
        {
            // Zero is returned when no row matches; for example, UPCE has no row and gives 0. The
            // first match wins here too: Code39 gives 1 rather than 22, and UPCA gives 6, the same
            // code as EAN13.
            byte b = 0;

            for ( int i = 0; i < _SymbologyMapping.Length; i++ )
            {
                if (_SymbologyMapping[i].ITSNID == eSymbology)
                {
                    b = (byte)_SymbologyMapping[i].IntermecID;
                    break;
                }
            }

            return b;
        }

        /// <summary>
        /// Return the symbologies as an ordered list.
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static SymbologyHelpersBase.Symbologies[] GetEnumValues(Type type)
        {
            // The public static fields of an enum type are its members, so this yields one value
            // per member, in the order reflection returns the fields. The array always has the
            // Symbologies element type, so passing any other enum type throws when a value is
            // cast.
            FieldInfo[] fi = type.GetFields(BindingFlags.Static | BindingFlags.Public);
            SymbologyHelpersBase.Symbologies[] lv = new SymbologyHelpersBase.Symbologies[fi.Length];

            for ( int i = 0; i < fi.Length; i++ )
            {
                // The argument passed to GetValue is ignored for static fields. The boxed value is
                // unboxed into the Symbologies array.
                lv[i] = (SymbologyHelpersBase.Symbologies)fi[i].GetValue(type);
            }

            return lv;
        }

        /// <summary>
        /// Performs a synchronous scan operation.
        /// </summary>
        /// <returns>True if success.</returns>
        internal bool WaitForScan(ref string strMessage, ref SymbologyHelpersBase.Symbologies eSymbology)
        {
            bool bRet = false;

            // Both outputs are reset before any check. So a missing handle, a failed read or a
            // swallowed exception all leave the caller with an empty string and Any, together with
            // a false result.
            strMessage = "";
            eSymbology = SymbologyHelpersBase.Symbologies.Any;
            // When there is no open handle, the method returns false straight away, without
            // allocating the buffer.
            if (_ScannerHandle != 0)
            {
                READ_DATA_STRUCT myReadDataStruct = new READ_DATA_STRUCT();
                // A new unmanaged buffer is allocated on every call. It is freed after the
                // try/catch, and because the catch swallows every exception, control always
                // reaches the free.
                myReadDataStruct.rgbDataBuffer = Marshal.AllocHGlobal(READ_BUFFER_SIZE);
                myReadDataStruct.dwDataBufferSize = READ_BUFFER_SIZE;
                // The read call waits at most about 100 milliseconds, so a caller waiting for a
                // barcode has to call this method repeatedly.
                myReadDataStruct.dwTimeout = 100;
                myReadDataStruct.dwBytesReturned = 0;
                myReadDataStruct.iDataType = 0;
                myReadDataStruct.iSymbology = 0;

                try
                {
                    int iResult = ITCSCAN_SyncRead(_ScannerHandle, ref myReadDataStruct);
                    // A result of zero or more counts as a good read. The engine is turned off
                    // right away, so ScannerEnable(true) is needed before the next scan can
                    // succeed.
                    if ( iResult >= 0 )
                    {
                        ITCSCAN_SetScannerEnable(_ScannerHandle, 0);

                        // Exactly dwBytesReturned bytes are copied out of the native buffer. ASCII
                        // decoding turns any byte above 0x7F into '?', so for example a returned
                        // byte 0xE9 appears as '?'.
                        byte[] buffer = new byte[myReadDataStruct.dwBytesReturned];
                        Marshal.Copy(myReadDataStruct.rgbDataBuffer, buffer, 0, myReadDataStruct.dwBytesReturned);
                        strMessage = System.Text.Encoding.ASCII.GetString(buffer, 0, myReadDataStruct.dwBytesReturned);

                        // The driver's code is truncated to its low byte and looked up in
                        // _SymbologyMapping. For example, 22 gives Code39, and a code missing from
                        // the table gives Any, even though the method still returns true.
                        eSymbology = ConvertIntermecSymbology((byte)myReadDataStruct.iSymbology);
                        bRet = true;
                    }
                }
                catch (Exception )
                {
                }

                // This line runs after both successful and failed reads, so each call releases the
                // buffer it allocated.
                Marshal.FreeHGlobal(myReadDataStruct.rgbDataBuffer);
            }

            return bRet;
        }
    }
}
