/*
 * Wraps the native scanner API in scnapi32.dll to open a barcode scanner, choose which symbologies
 * it decodes, switch scanning on and off and read one label at a time. ScanInit must run first: it
 * opens the device into _ScannerHandle, which the later commands check or use, and sets IsKiosk,
 * which decides whether enabling and disabling also drive the soft trigger and presentation mode.
 * ConfigureScanEngineSymbologies refreshes the decoders the device reports, sends parameters for
 * each requested symbology it supports, then sends the enabled-decoder list. WaitForScan reads a
 * label into a native buffer, decodes it as UTF-16 text and maps the native label type back to the
 * shared enum through _SymbologyMapping, which also serves the reverse lookup. ScanUninit closes
 * the handle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using MfgBase;

namespace MfgMotorolaNativeWCE50
{
    internal class ScannerWrapper
    {
        #region Private Fields

        /// <summary>
        /// Capacity of the byte list inside DECODER_LIST; ConfigureSymbology appends one ID per
        /// supported symbology into it, so it bounds how many IDs one configuration pass can hold.
        /// </summary>
        private const int DECODERS_BUFLEN = 128;
        private const int MAX_DECODERS = 127;
        /// <summary>
        /// Length in chars of the device and port name fields in SCAN_FINDINFO; ScanInit trims the
        /// trailing null padding from the device name.
        /// </summary>
        private const int MAX_DEVICE_NAME = 6;
        /// <summary>
        /// Length in chars of the friendly-name and registry-path fields of SCAN_FINDINFO.
        /// </summary>
        private const int MAX_PATH = 260;
        /// <summary>
        /// Length in chars of the szSource field of SCAN_BUFFER.
        /// </summary>
        private const int MAX_SRC = 32;
        /// <summary>
        /// Size requested from SCAN_AllocateBuffer for each read in WaitForScan.
        /// </summary>
        private const int DATA_BUFFER_SIZE = 1024;
        /// <summary>
        /// Status value the native calls return on success; every result check here compares
        /// against it.
        /// </summary>
        private const int E_SCN_SUCCESS = 0;

        /// <summary>
        /// Native decoder IDs the open device reports, refreshed by GetSupportedDecoders at the
        /// start of each ConfigureScanEngineSymbologies call; ConfigureSymbology only enables IDs
        /// found here, and a failed query leaves it empty.
        /// </summary>
        private byte[] _SupportedDecoders;
        /// <summary>
        /// Set by ScanInit from the terminal type; when true, ScannerEnable and RestartScanning
        /// also drive the soft trigger and ScannerEnable applies presentation mode.
        /// </summary>
        public bool IsKiosk = false;
        /// <summary>
        /// Native handle from SCAN_Open; zero means no scanner is open, which ScanInit, ScanUninit,
        /// ScannerEnable and WaitForScan test before acting.
        /// </summary>
        private IntPtr _ScannerHandle = IntPtr.Zero;
        #endregion

        #region Private .DLL Functions

        /// <summary>
        /// Takes an unmanaged DECODER_LIST naming the decoders to enable;
        /// ConfigureScanEngineSymbologies sets its dwUsed to cover only the IDs actually filled.
        /// </summary>
        [DllImport("scnapi32.dll")]
        private static extern int SCAN_SetEnabledDecoders(
            System.IntPtr ScannerHandle,
            System.IntPtr lpDecoders);

        /// <summary>
        /// Fills a caller-allocated DECODER_LIST whose header already states its size.
        /// </summary>
        [DllImport("scnapi32.dll")]
        private static extern int SCAN_GetSupportedDecoders(
            System.IntPtr ScannerHandle,
            System.IntPtr lpDecoders);

        /// <summary>
        /// The decoder is named by a two-byte array, the ID then a zero byte, and the parameter
        /// block is one of the DECODER_PARAMS structs copied to unmanaged memory.
        /// </summary>
        [DllImport("scnapi32.dll")]
        private static extern int SCAN_SetDecoderParams(
            IntPtr ScannerHandle,
            byte[] sDecoder,
            IntPtr lpDecoderParams);

        /// <summary>
        /// Bound to the export with the _W suffix; fills a SCAN_FINDINFO whose size header is set
        /// before the call.
        /// </summary>
        [DllImport("scnapi32.dll", EntryPoint = "SCAN_FindFirst_W")]
        private static extern int SCAN_FindFirst(
            ref SCAN_FINDINFO ScanFindInfo,
            ref IntPtr FindHandle);

        /// <summary>
        /// On success writes the opened handle into the ref argument, which ScanInit passes as
        /// _ScannerHandle directly.
        /// </summary>
        [DllImport("scnapi32.dll")]
        private static extern int SCAN_Open(
            String strDeviceName,
            ref IntPtr ScannerHandle);

        [DllImport("scnapi32.dll")]
        private static extern int SCAN_Close(IntPtr ScannerHandle);

        [DllImport("scnapi32.dll")]
        private static extern int SCAN_Enable(IntPtr ScannerHandle);

        [DllImport("scnapi32.dll")]
        private static extern int SCAN_Disable(IntPtr ScannerHandle);

        /// <summary>
        /// Bound to the _W export; fills a buffer from SCAN_AllocateBuffer with one label, and
        /// WaitForScan passes 0 as the timeout.
        /// </summary>
        [DllImport("scnapi32.dll", EntryPoint = "SCAN_ReadLabelWait_W")]
        private static extern int SCAN_ReadLabelWait(
            IntPtr ScannerHandle,
            IntPtr lpScanBuffer,
            int dwTimeOut);

        [DllImport("scnapi32.dll")]
        private static extern int SCAN_Flush(IntPtr ScannerHandle);

        /// <summary>
        /// WaitForScan passes 1 for bText and DATA_BUFFER_SIZE for the size, and releases the
        /// result with SCAN_DeallocateBuffer.
        /// </summary>
        [DllImport("scnapi32.dll", EntryPoint = "SCAN_AllocateBuffer_W")]
        private static extern IntPtr SCAN_AllocateBuffer(
            int bText,
            int dwSize);

        /// <summary>
        /// Pairs with SCAN_AllocateBuffer in WaitForScan.
        /// </summary>
        [DllImport("scnapi32.dll", EntryPoint = "SCAN_DeallocateBuffer_W")]
        private static extern int SCAN_DeallocateBuffer(IntPtr lpScanBuffer);

        /// <summary>
        /// The flag goes by reference; ScannerEnable and RestartScanning pass true to start and
        /// false to stop.
        /// </summary>
        [DllImport("scnapi32.dll")]
        private static extern int SCAN_SetSoftTrigger(
            IntPtr ScannerHandle,
            ref bool lpSoftTrigger);

        /// <summary>
        /// Fills a READER_PARAMS_IMAGER block; SetPresentationMode edits it and sends the same
        /// block back through SCAN_SetReaderParams.
        /// </summary>
        [DllImport("scnapi32.dll")]
        private static extern int SCAN_GetReaderParams(
            IntPtr ScannerHandle,
            System.IntPtr lpReaderParams);

        [DllImport("scnapi32.dll")]
        private static extern int SCAN_SetReaderParams(
            IntPtr ScannerHandle,
            System.IntPtr lpReaderParams);

        #endregion

        #region Decoders

        /// <summary>
        /// Layout shared with the native decoder list: an 8-byte STRUCT_INFO header, a 4-byte count
        /// and DECODERS_BUFLEN ID bytes, so Marshal.SizeOf gives 8 + 4 + 128 = 140 bytes. Only the
        /// first dwDecoderCount bytes of byList are meaningful.
        /// </summary>
        private struct DECODER_LIST
        {
            public STRUCT_INFO StructInfo;
            /// <summary>
            /// Number of valid IDs at the start of byList; it doubles as the next free slot when
            /// ConfigureSymbology appends.
            /// </summary>
            public int dwDecoderCount;
            [MarshalAs(UnmanagedType.ByValArray,
                SizeConst = DECODERS_BUFLEN)]
            public byte[] byList;
        }

        /// <summary>
        /// Asks the device which decoders it supports and stores them in _SupportedDecoders. The
        /// unmanaged block is sized for a full DECODER_LIST and its header written by hand before
        /// the call; on success only dwDecoderCount IDs are copied out, on a failed status the list
        /// becomes empty, and the block is freed in the finally whether or not the call worked.
        /// </summary>
        private void GetSupportedDecoders()
        {
            int iResult = 0;

            try
            {
                // Sized for the whole list so the device has room for up to DECODERS_BUFLEN IDs.
                IntPtr iptr = Marshal.AllocHGlobal(
                    Marshal.SizeOf(typeof(DECODER_LIST)));

                // Offset 0 is STRUCT_INFO.dwAllocated and offset 4 is dwUsed; both get the full
                // size, 140 bytes, so the native call knows how much room it may fill.
                Marshal.WriteInt32(
                    iptr,
                    Marshal.SizeOf(typeof(DECODER_LIST)));
                Marshal.WriteInt32(
                    iptr,
                    4,
                    Marshal.SizeOf(typeof(DECODER_LIST)));

                try
                {
                    iResult = SCAN_GetSupportedDecoders(
                        _ScannerHandle,
                        iptr);

                    if (iResult == E_SCN_SUCCESS)
                    {
                        // The whole block is marshaled back, so byList is always DECODERS_BUFLEN
                        // bytes long and the count says how many are real.
                        DECODER_LIST returned =
                            (DECODER_LIST)Marshal.PtrToStructure(
                            iptr,
                            typeof(DECODER_LIST));

                        // Trimmed copy: with dwDecoderCount 20 only byList[0] to byList[19] reach
                        // _SupportedDecoders, so the later Contains check never matches padding
                        // beyond the count.
                        _SupportedDecoders =
                            new Byte[returned.dwDecoderCount];
                        Array.Copy(
                            returned.byList,
                            _SupportedDecoders,
                            returned.dwDecoderCount);
                    }
                    else
                    {
                        ErrorLogging.ReportError(
                            "GetSupportedDecoders: " +
                            "SCAN_GetSupportedDecoders returned 0x" +
                            iResult.ToString("X"));
                        // An empty list makes every later ConfigureSymbology call skip its
                        // symbology, so the enabled list then sent holds zero decoders.
                        _SupportedDecoders = new Byte[0];
                    }
                }
                catch (System.Exception err)
                {
                    ErrorLogging.ReportError(
                        "GetSupportedDecoders: " + err.Message);
                }
                finally
                {
                    // Freed in the finally so the block is released even when PtrToStructure or
                    // Array.Copy throws.
                    Marshal.FreeHGlobal(iptr);
                }
            }
            catch (System.Exception err)
            {
                ErrorLogging.ReportError(
                    "GetSupportedDecoders: " + err.Message);
            }
        }

        /// <summary>
        /// Copies a boxed DECODER_PARAMS struct into a fresh unmanaged block of its own marshaled
        /// size, sends it for the given decoder ID and frees the block in the finally. Returns the
        /// native status, which stays 0 when an exception is logged instead.
        /// </summary>
        private int SetDecoderParams(
            Byte iMotoID,
            System.Object Params)
        {
            int iRes = 0;
            // Two bytes, the ID followed by a zero byte, matching the cDecoder field each params
            // struct carries.
            Byte[] iID = { iMotoID, 0x00 };

            // Params arrives boxed as object, so Marshal.SizeOf measures the actual struct passed,
            // such as DECODER_PARAMS_CODE39, rather than a fixed size.
            IntPtr ptrParams =
                Marshal.AllocHGlobal(
                Marshal.SizeOf(Params));

            try
            {
                Marshal.StructureToPtr(Params, ptrParams, true);
                iRes = SCAN_SetDecoderParams(
                    _ScannerHandle,
                    iID,
                    ptrParams);
            }
            catch (System.Exception err)
            {
                ErrorLogging.ReportError(
                    "SetDecoderParams: " + err.Message);
            }

            finally
            {
                Marshal.FreeHGlobal(ptrParams);
            }

            return iRes;
        }

        /// <summary>
        /// Builds and applies the scanner's decoder set. It first refreshes _SupportedDecoders,
        /// then fills a DECODER_LIST: for Any with customized settings, each enabled entry; for Any
        /// without, thirteen defaults with null settings; otherwise only SpecificSymbology.
        /// ConfigureSymbology sends each decoder's parameters as it goes, and the finished list is
        /// sent last through SCAN_SetEnabledDecoders.
        /// </summary>
        public void ConfigureScanEngineSymbologies(
            SymbologyHelpersBase.Symbologies SpecificSymbology,
            SymbologySettingsBaseList SymbologyConfigList)
        {
            int iResult = 0;

            try
            {
                // Must come before any ConfigureSymbology call, since those calls skip every
                // symbology whose native ID is missing from the list this fills.
                GetSupportedDecoders();

                DECODER_LIST decoders = new DECODER_LIST();
                decoders.byList = new byte[DECODERS_BUFLEN];
                // The header starts at the full struct size of 140 bytes; dwUsed is narrowed just
                // before sending.
                decoders.StructInfo.dwAllocated =
                    Marshal.SizeOf(decoders);
                decoders.StructInfo.dwUsed = Marshal.SizeOf(decoders);
                decoders.dwDecoderCount = 0;

                if (SpecificSymbology == SymbologyHelpersBase.Symbologies.Any)
                {
                    if (SymbologyConfigList.UseCustomizedSymbologies)
                    {
                        // Entries with Enabled false are skipped, and two enabled entries with the
                        // same Symbology would append the same ID twice.
                        foreach (var kvp in SymbologyConfigList.List)
                        {
                            SymbologySettingsBase ssb = kvp.Value;
                            if (ssb.Enabled == true)
                            {
                                // Each enabled entry passes its own settings, so its IntOption
                                // values drive the lengths and flags sent.
                                ConfigureSymbology(ref decoders, ssb.Symbology, ssb);
                            }
                        }
                    }
                    else
                    {
                        // Each default passes null settings, so ConfigureSymbology falls back to
                        // its built-in lengths and flags.
                        ConfigureSymbology(
                           ref decoders,
                           SymbologyHelpersBase.Symbologies.Code128,
                           null);
                        ConfigureSymbology(
                            ref decoders,
                            SymbologyHelpersBase.Symbologies.Codabar,
                            null);
                        ConfigureSymbology(
                            ref decoders,
                            SymbologyHelpersBase.Symbologies.Code39,
                            null);
                        ConfigureSymbology(
                            ref decoders,
                            SymbologyHelpersBase.Symbologies.Code93,
                            null);
                        ConfigureSymbology(
                            ref decoders,
                            SymbologyHelpersBase.Symbologies.UCCEAN128,
                            null);
                        ConfigureSymbology(
                            ref decoders,
                            SymbologyHelpersBase.Symbologies.EAN13,
                            null);
                        ConfigureSymbology(
                            ref decoders,
                            SymbologyHelpersBase.Symbologies.EAN8,
                            null);
                        ConfigureSymbology(
                            ref decoders,
                            SymbologyHelpersBase.Symbologies.I25,
                            null);
                        ConfigureSymbology(
                            ref decoders,
                            SymbologyHelpersBase.Symbologies.PDF417,
                            null);
                        ConfigureSymbology(
                            ref decoders,
                            SymbologyHelpersBase.Symbologies.QR,
                            null);
                        ConfigureSymbology(
                            ref decoders,
                            SymbologyHelpersBase.Symbologies.RSS,
                            null);
                        ConfigureSymbology(
                            ref decoders,
                            SymbologyHelpersBase.Symbologies.UPCA,
                            null);
                        ConfigureSymbology(
                            ref decoders,
                            SymbologyHelpersBase.Symbologies.UPCE,
                            null);
                    }
                }
                else
                {
                    // A single named symbology is the only one enabled, whatever
                    // SymbologyConfigList holds.
                    ConfigureSymbology(
                           ref decoders,
                           SpecificSymbology,
                           null);
                }

                // Allocate entire packet but only send size in packet
                IntPtr ptrLst = Marshal.AllocHGlobal(
                    Marshal.SizeOf(decoders));
                try
                {
                    // 12 bytes precede byList, 8 for STRUCT_INFO plus the 4-byte count, then one
                    // byte per ID; if all 13 defaults are supported, dwUsed is 25 while
                    // dwAllocated stays 140.
                    decoders.StructInfo.dwUsed = 12 +
                        decoders.dwDecoderCount;
                    Marshal.StructureToPtr(
                        decoders,
                        ptrLst,
                        true);
                    // Sent only after every per-decoder parameter call made while the list was
                    // built.
                    iResult = SCAN_SetEnabledDecoders(
                        _ScannerHandle,
                        ptrLst);

                    if (iResult != E_SCN_SUCCESS)
                    {
                        ErrorLogging.ReportError(
                            "ConfigureScanEngineSymbologies: " +
                            "SCAN_SetEnabledDecoders returned 0x" +
                            iResult.ToString("X"));
                    }
                }
                catch (System.Exception err)
                {
                    ErrorLogging.ReportError(
                        "ConfigureScanEngineSymbologies: " +
                        err.Message);
                }
                finally
                {
                    // Freed in the finally so the block is released even when marshaling or the
                    // native call throws.
                    Marshal.FreeHGlobal(ptrLst);
                }
            }
            catch (System.Exception err)
            {
                ErrorLogging.ReportError(
                    "ConfigureScanEngineSymbologies: " + err.Message);
            }
        }

        /// <summary>
        /// Appends the symbology's native ID to decoders and sends its parameters, but only when
        /// the device listed that ID in _SupportedDecoders; otherwise nothing happens. A null ssb
        /// selects built-in defaults in each branch. A symbology with no mapping entry converts to
        /// ID 0 and is added only if 0 is in the supported list.
        /// </summary>
        private void ConfigureSymbology(
            ref DECODER_LIST decoders,
            SymbologyHelpersBase.Symbologies Symbology,
            SymbologySettingsBase ssb)
        {
            int iMin = 0;
            int iMax = 0;

            // The first mapping entry wins, so Code39 becomes 55, RSS 112 and QR 97 even though
            // each has other IDs in the table.
            byte iMotoID = ConvertSymbologyToMotorola(Symbology);

            if (_SupportedDecoders.Contains(
                iMotoID) == true)
            {
                // Count grows by one per supported call, and byList has DECODERS_BUFLEN slots.
                decoders.byList[decoders.dwDecoderCount] = iMotoID;
                decoders.dwDecoderCount++;

                switch (Symbology)
                {
                    // These are enabled with whatever parameters the device already holds; no
                    // parameter block is sent for them.
                    case SymbologyHelpersBase.Symbologies.ChinaPostal:
                    case SymbologyHelpersBase.Symbologies.CouponCode:
                    case SymbologyHelpersBase.Symbologies.RSS:
                    case SymbologyHelpersBase.Symbologies.DataMatrix:
                    case SymbologyHelpersBase.Symbologies.ECCUCC:
                    case SymbologyHelpersBase.Symbologies.Maxicode:
                    case SymbologyHelpersBase.Symbologies.QR:
                    case SymbologyHelpersBase.Symbologies.Trioptic:
                    case SymbologyHelpersBase.Symbologies.USPS4CB:
                    case SymbologyHelpersBase.Symbologies.BritishPostal:
                    case SymbologyHelpersBase.Symbologies.Postnet:
                        break;
                    case SymbologyHelpersBase.Symbologies.Aztec:
                        // Aztec gets maximum and minimum length both 0.
                        ConfigureLengthOnly(
                            iMotoID,
                            0,
                            0);
                        break;
                    case SymbologyHelpersBase.Symbologies.Code128:
                        if (ssb == null)
                        {
                            // Code128 defaults to lengths 0 to 100; supplied settings take the
                            // maximum from IntOption6 and the minimum from IntOption7.
                            iMax = 100;
                            iMin = 0;
                        }
                        else
                        {
                            iMax = ssb.IntOption6;
                            iMin = ssb.IntOption7;
                        }
                        // Argument order is maximum then minimum, the reverse of the field order
                        // in DECODER_PARAMS_LENGTH_ONLY.
                        ConfigureLengthOnly(
                            iMotoID,
                            iMax,
                            iMin);
                        break;
                    case SymbologyHelpersBase.Symbologies.Codabar:
                        ConfigureCodabar(
                            iMotoID,
                            ssb);
                        break;
                    case SymbologyHelpersBase.Symbologies.Code93:
                    case SymbologyHelpersBase.Symbologies.IATA25:
                    case SymbologyHelpersBase.Symbologies.Strt25:
                    case SymbologyHelpersBase.Symbologies.UCCEAN128:
                    case SymbologyHelpersBase.Symbologies.PDF417:
                    case SymbologyHelpersBase.Symbologies.MicroPDF417:
                    case SymbologyHelpersBase.Symbologies.Matrix25:
                    case SymbologyHelpersBase.Symbologies.KoreaPostal:
                    case SymbologyHelpersBase.Symbologies.Codablock:
                        if (ssb == null)
                        {
                            // This group defaults to lengths 0 to 55 and otherwise reads the
                            // maximum from IntOption0 and the minimum from IntOption1.
                            iMax = 55;
                            iMin = 0;
                        }
                        else
                        {
                            iMax = ssb.IntOption0;
                            iMin = ssb.IntOption1;
                        }
                        ConfigureLengthOnly(
                            iMotoID,
                            iMax,
                            iMin);
                        break;
                    case SymbologyHelpersBase.Symbologies.Code11:
                        ConfigureCode11(
                            iMotoID,
                            ssb);
                        break;
                    case SymbologyHelpersBase.Symbologies.Code39:
                        ConfigureCode39(
                            iMotoID,
                            ssb);
                        break;
                    case SymbologyHelpersBase.Symbologies.EAN13:
                        ConfigureEAN13(
                            iMotoID,
                            ssb);
                        break;
                    case SymbologyHelpersBase.Symbologies.EAN8:
                        ConfigureEAN8(
                            iMotoID,
                            ssb);
                        break;
                    case SymbologyHelpersBase.Symbologies.I25:
                        ConfigureI25(
                            iMotoID,
                            ssb);
                        break;
                    case SymbologyHelpersBase.Symbologies.MSI:
                        ConfigureMSI(
                            iMotoID,
                            ssb);
                        break;
                    case SymbologyHelpersBase.Symbologies.UPCA:
                        ConfigureUPCA(
                            iMotoID,
                            ssb);
                        break;
                    case SymbologyHelpersBase.Symbologies.UPCE:
                        ConfigureUPCE(
                            iMotoID,
                            ssb);
                        break;
                    // Any symbology without a case still had its ID appended above but gets no
                    // parameter block.
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Builds the smallest parameter block: the header sized to the struct, the two-byte
        /// decoder name and the two length limits.
        /// </summary>
        private void ConfigureLengthOnly(
            Byte iMotoID,
            int iMaxLength,
            int iMinLength)
        {
            DECODER_PARAMS_LENGTH_ONLY dec = new DECODER_PARAMS_LENGTH_ONLY();
            dec.StructInfo.dwAllocated = Marshal.SizeOf(dec);
            dec.StructInfo.dwUsed = Marshal.SizeOf(dec);
            // Holds exactly 2 bytes to match the SizeConst of 2 in the struct's marshaling
            // attribute.
            dec.cDecoder = new Byte[2];

            dec.cDecoder[0] = iMotoID;
            dec.cDecoder[1] = 0x00;

            dec.dwMaxLength = iMaxLength;
            dec.dwMinLength = iMinLength;

            SetDecoderParams(iMotoID, dec);
        }

        /// <summary>
        /// Codabar lengths come from IntOption3 as maximum and IntOption4 as minimum, defaulting to
        /// 0 to 55; the redundancy and editing flags stay 0.
        /// </summary>
        private void ConfigureCodabar(
            Byte iMotoID,
            SymbologySettingsBase ssb)
        {
            DECODER_PARAMS_CODABAR dec = new DECODER_PARAMS_CODABAR();
            dec.StructInfo.dwAllocated = Marshal.SizeOf(dec);
            dec.StructInfo.dwUsed = Marshal.SizeOf(dec);
            dec.cDecoder = new Byte[2];

            dec.cDecoder[0] = iMotoID;
            dec.cDecoder[1] = 0x00;

            if (ssb != null)
            {
                dec.dwMaxLength = ssb.IntOption3;
                dec.dwMinLength = ssb.IntOption4;
            }
            else
            {
                dec.dwMaxLength = 55;
                dec.dwMinLength = 0;
            }

            SetDecoderParams(iMotoID, dec);
        }

        /// <summary>
        /// Code11 reads the maximum from IntOption1 and minimum from IntOption2; a nonzero
        /// IntOption0 sets a check digit count of 2, otherwise the count stays 0, as do the other
        /// flags.
        /// </summary>
        private void ConfigureCode11(
            Byte iMotoID,
            SymbologySettingsBase ssb)
        {
            DECODER_PARAMS_CODE11 dec = new DECODER_PARAMS_CODE11();
            dec.StructInfo.dwAllocated = Marshal.SizeOf(dec);
            dec.StructInfo.dwUsed = Marshal.SizeOf(dec);
            dec.cDecoder = new Byte[2];

            dec.cDecoder[0] = iMotoID;
            dec.cDecoder[1] = 0x00;

            if (ssb != null)
            {
                dec.dwMaxLength = ssb.IntOption1;
                dec.dwMinLength = ssb.IntOption2;

                if (ssb.IntOption0 != 0)
                {
                    dec.dwCheckDigitCount = 2;
                }
            }
            else
            {
                dec.dwMaxLength = 55;
                dec.dwMinLength = 0;
                dec.dwCheckDigitCount = 0;
            }
            SetDecoderParams(iMotoID, dec);
        }

        /// <summary>
        /// Code39 maps IntOption5 and IntOption6 to maximum and minimum length, and IntOption0, 1,
        /// 3 and 4 to verify check digit, report check digit, full ASCII and concatenation; each
        /// flag is 1 only when its option is nonzero. IntOption2 is not read, and the remaining
        /// fields stay 0.
        /// </summary>
        private void ConfigureCode39(
            Byte iMotoID,
            SymbologySettingsBase ssb)
        {
            DECODER_PARAMS_CODE39 dec =
                new DECODER_PARAMS_CODE39();
            dec.StructInfo.dwAllocated = Marshal.SizeOf(dec);
            dec.StructInfo.dwUsed = Marshal.SizeOf(dec);
            dec.cDecoder = new Byte[2];

            dec.cDecoder[0] = iMotoID;
            dec.cDecoder[1] = 0x00;

            if (ssb != null)
            {
                dec.dwMaxLength = ssb.IntOption5;
                dec.dwMinLength = ssb.IntOption6;

                if (ssb.IntOption0 != 0)
                {
                    dec.bVerifyCheckDigit = 1;
                }
                if (ssb.IntOption1 != 0)
                {
                    dec.bReportCheckDigit = 1;
                }
                if (ssb.IntOption3 != 0)
                {
                    dec.bFullAscii = 1;
                }
                if (ssb.IntOption4 != 0)
                {
                    dec.bConcatenation = 1;
                }
            }
            else
            {
                dec.dwMaxLength = 55;
                dec.dwMinLength = 0;
                dec.bVerifyCheckDigit = 0;
                dec.bReportCheckDigit = 0;
                dec.bFullAscii = 0;
                dec.bConcatenation = 0;
            }

            SetDecoderParams(iMotoID, dec);
        }

        /// <summary>
        /// EAN13 sets only the report-check-digit flag, from IntOption0; lengths and preamble stay
        /// 0.
        /// </summary>
        private void ConfigureEAN13(
            Byte iMotoID,
            SymbologySettingsBase ssb)
        {
            DECODER_PARAMS_EAN13_UPCA dec =
                new DECODER_PARAMS_EAN13_UPCA();
            dec.StructInfo.dwAllocated = Marshal.SizeOf(dec);
            dec.StructInfo.dwUsed = Marshal.SizeOf(dec);
            dec.cDecoder = new Byte[2];

            dec.cDecoder[0] = iMotoID;
            dec.cDecoder[1] = 0x00;

            if (ssb != null)
            {
                if (ssb.IntOption0 != 0)
                {
                    dec.bReportCheckDigit = 1;
                }
            }
            else
            {
                dec.bReportCheckDigit = 0;
            }

            SetDecoderParams(iMotoID, dec);
        }

        /// <summary>
        /// Shares the EAN13 struct. IntOption0 sets report check digit and IntOption1 sets
        /// preamble, while a nonzero IntOption6 sets both; with options 0 and 1 at zero and option
        /// 6 at 5, both flags end up 1.
        /// </summary>
        private void ConfigureUPCA(
            Byte iMotoID,
            SymbologySettingsBase ssb)
        {
            DECODER_PARAMS_EAN13_UPCA dec =
                new DECODER_PARAMS_EAN13_UPCA();
            dec.StructInfo.dwAllocated = Marshal.SizeOf(dec);
            dec.StructInfo.dwUsed = Marshal.SizeOf(dec);
            dec.cDecoder = new Byte[2];

            dec.cDecoder[0] = iMotoID;
            dec.cDecoder[1] = 0x00;

            if (ssb != null)
            {
                if (ssb.IntOption0 != 0)
                {
                    dec.bReportCheckDigit = 1;
                }
                if (ssb.IntOption1 != 0)
                {
                    dec.dwPreamble = 1;
                }
                if (ssb.IntOption6 != 0)
                {
                    dec.bReportCheckDigit = 1;
                    dec.dwPreamble = 1;
                }
            }
            else
            {
                dec.bReportCheckDigit = 0;
            }

            SetDecoderParams(iMotoID, dec);
        }

        /// <summary>
        /// EAN8 ignores ssb; the block carries only its header and decoder name, so every other
        /// field, lengths included, is sent as 0.
        /// </summary>
        private void ConfigureEAN8(
            Byte iMotoID,
            SymbologySettingsBase ssb)
        {
            DECODER_PARAMS_EAN8 dec =
                new DECODER_PARAMS_EAN8();
            dec.StructInfo.dwAllocated = Marshal.SizeOf(dec);
            dec.StructInfo.dwUsed = Marshal.SizeOf(dec);
            dec.cDecoder = new Byte[2];

            dec.cDecoder[0] = iMotoID;
            dec.cDecoder[1] = 0x00;

            SetDecoderParams(iMotoID, dec);
        }

        /// <summary>
        /// Mirrors ConfigureUPCA with IntOption7 as the option that forces both report check digit
        /// and preamble to 1; bConvertToUPCA and the lengths stay 0.
        /// </summary>
        private void ConfigureUPCE(
            Byte iMotoID,
            SymbologySettingsBase ssb)
        {
            DECODER_PARAMS_UPCE dec =
                new DECODER_PARAMS_UPCE();
            dec.StructInfo.dwAllocated = Marshal.SizeOf(dec);
            dec.StructInfo.dwUsed = Marshal.SizeOf(dec);
            dec.cDecoder = new Byte[2];

            dec.cDecoder[0] = iMotoID;
            dec.cDecoder[1] = 0x00;

            if (ssb != null)
            {
                if (ssb.IntOption0 != 0)
                {
                    dec.bReportCheckDigit = 1;
                }
                if (ssb.IntOption1 != 0)
                {
                    dec.dwPreamble = 1;
                }
                if (ssb.IntOption7 != 0)
                {
                    dec.bReportCheckDigit = 1;
                    dec.dwPreamble = 1;
                }
            }
            else
            {
                dec.bReportCheckDigit = 0;
            }

            SetDecoderParams(iMotoID, dec);
        }


        /// <summary>
        /// I25 lengths come from IntOption2 as maximum and IntOption3 as minimum, default 0 to 55;
        /// IntOption0 and IntOption1 switch check-digit verification and reporting.
        /// </summary>
        private void ConfigureI25(
            Byte iMotoID,
            SymbologySettingsBase ssb)
        {
            DECODER_PARAMS_I25 dec = new DECODER_PARAMS_I25();
            dec.StructInfo.dwAllocated = Marshal.SizeOf(dec);
            dec.StructInfo.dwUsed = Marshal.SizeOf(dec);
            dec.cDecoder = new Byte[2];

            dec.cDecoder[0] = iMotoID;
            dec.cDecoder[1] = 0x00;

            if (ssb != null)
            {
                dec.dwMaxLength = ssb.IntOption2;
                dec.dwMinLength = ssb.IntOption3;

                if (ssb.IntOption0 != 0)
                {
                    dec.dwVerifyCheckDigit = 1;
                }
                if (ssb.IntOption1 != 0)
                {
                    dec.bReportCheckDigit = 1;
                }
            }
            else
            {
                dec.dwMaxLength = 55;
                dec.dwMinLength = 0;

                dec.dwVerifyCheckDigit = 0;
                dec.bReportCheckDigit = 0;
            }

            SetDecoderParams(iMotoID, dec);
        }

        /// <summary>
        /// MSI lengths come from IntOption1 and IntOption2, default 0 to 55; IntOption0 switches
        /// check-digit reporting, and the check-digit count and scheme stay 0.
        /// </summary>
        private void ConfigureMSI(
            Byte iMotoID,
            SymbologySettingsBase ssb)
        {
            DECODER_PARAMS_MSI dec = new DECODER_PARAMS_MSI();
            dec.StructInfo.dwAllocated = Marshal.SizeOf(dec);
            dec.StructInfo.dwUsed = Marshal.SizeOf(dec);
            dec.cDecoder = new Byte[2];

            dec.cDecoder[0] = iMotoID;
            dec.cDecoder[1] = 0x00;

            if (ssb != null)
            {
                dec.dwMaxLength = ssb.IntOption1;
                dec.dwMinLength = ssb.IntOption2;
                if (ssb.IntOption0 != 0)
                {
                    dec.bReportCheckDigit = 1;
                }
            }
            else
            {
                dec.dwMaxLength = 55;
                dec.dwMinLength = 0;
                dec.bReportCheckDigit = 0;
            }

            SetDecoderParams(iMotoID, dec);
        }

        /// <summary>
        /// Each params struct begins with STRUCT_INFO and the two-byte decoder name, followed by
        /// ints in the order the native call reads them; reordering or removing a field shifts
        /// everything after it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct DECODER_PARAMS_LENGTH_ONLY
        {
            public STRUCT_INFO StructInfo;
            [MarshalAs(UnmanagedType.ByValArray,
                SizeConst = 2)]
            public Byte[] cDecoder;
            public int dwMinLength;
            public int dwMaxLength;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct DECODER_PARAMS_CODE11
        {
            public STRUCT_INFO StructInfo;
            [MarshalAs(UnmanagedType.ByValArray,
                SizeConst = 2)]
            public Byte[] cDecoder;
            public int dwMinLength;
            public int dwMaxLength;
            public int bRedundancy;
            public int dwCheckDigitCount;
            public int bReportCheckDigit;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct DECODER_PARAMS_CODE39
        {
            public STRUCT_INFO StructInfo;
            [MarshalAs(UnmanagedType.ByValArray,
                SizeConst = 2)]
            public Byte[] cDecoder;
            public int dwMinLength;
            public int dwMaxLength;
            public int bVerifyCheckDigit;
            public int bReportCheckDigit;
            public int bConcatenation;
            public int bFullAscii;
            public int bRedundancy;
            public int bConvertToCode32;
            public int bCode32Prefix;
            public int dwSecurityLevel;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct DECODER_PARAMS_CODABAR
        {
            public STRUCT_INFO StructInfo;
            [MarshalAs(UnmanagedType.ByValArray,
                SizeConst = 2)]
            public Byte[] cDecoder;
            public int dwMinLength;
            public int dwMaxLength;
            public int bRedundancy;
            public int bClsiEditing;
            public int bNotisEditing;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct DECODER_PARAMS_EAN13_UPCA
        {
            public STRUCT_INFO StructInfo;
            [MarshalAs(UnmanagedType.ByValArray,
                SizeConst = 2)]
            public Byte[] cDecoder;
            public int dwMinLength;
            public int dwMaxLength;
            public int bReportCheckDigit;
            public int dwPreamble;
        }

        /// <summary>
        /// Used by ConfigureEAN8, which fills only the header and decoder name.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct DECODER_PARAMS_EAN8
        {
            public STRUCT_INFO StructInfo;
            [MarshalAs(UnmanagedType.ByValArray,
                SizeConst = 2)]
            public Byte[] cDecoder;
            public int dwMinLength;
            public int dwMaxLength;
            public int bConvertToEAN13;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct DECODER_PARAMS_UPCE
        {
            public STRUCT_INFO StructInfo;
            [MarshalAs(UnmanagedType.ByValArray,
                SizeConst = 2)]
            public Byte[] cDecoder;
            public int dwMinLength;
            public int dwMaxLength;
            public int bReportCheckDigit;
            public int dwPreamble;
            public int bConvertToUPCA;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct DECODER_PARAMS_I25
        {
            public STRUCT_INFO StructInfo;
            [MarshalAs(UnmanagedType.ByValArray,
                SizeConst = 2)]
            public Byte[] cDecoder;
            public int dwMinLength;
            public int dwMaxLength;
            public int bRedundancy;
            public int dwVerifyCheckDigit;
            public int bReportCheckDigit;
            public int bConvertToEAN13;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct DECODER_PARAMS_MSI
        {
            public STRUCT_INFO StructInfo;
            [MarshalAs(UnmanagedType.ByValArray,
                SizeConst = 2)]
            public Byte[] cDecoder;
            public int dwMinLength;
            public int dwMaxLength;
            public int bRedundancy;
            public int dwCheckDigits;
            public int dwCheckDigitScheme;
            public int bReportCheckDigit;
        }

        #endregion

        #region Symbology Mapping
        // This mapping would probably be more efficiently handled
        //  as a switch statement, but doing it this way,
        //  it will be easier to keep them in sync easier and
        //  it will be quicker to port to other devices
        //  besides a WinCE 5.0 based Symbol.
        static private SymbologyMap[] _SymbologyMapping = new[]{
            new SymbologyMap(
                101,
                SymbologyHelpersBase.Symbologies.Aztec),
            new SymbologyMap(
                116,
                SymbologyHelpersBase.Symbologies.Code128),
            new SymbologyMap(
                103,
                SymbologyHelpersBase.Symbologies.CouponCode),
            new SymbologyMap(
                112,
                SymbologyHelpersBase.Symbologies.RSS),
            new SymbologyMap(
                54,
                SymbologyHelpersBase.Symbologies.Codabar),
            new SymbologyMap(
                58,
                SymbologyHelpersBase.Symbologies.Code11),
            new SymbologyMap(
                60,
                SymbologyHelpersBase.Symbologies.Code93),
            new SymbologyMap(
                70,
                SymbologyHelpersBase.Symbologies.Trioptic),
            new SymbologyMap(
                55,
                SymbologyHelpersBase.Symbologies.Code39),
            new SymbologyMap(
                59,
                SymbologyHelpersBase.Symbologies.Code39),
            new SymbologyMap(
                73,
                SymbologyHelpersBase.Symbologies.UCCEAN128),
            new SymbologyMap(
                102,
                SymbologyHelpersBase.Symbologies.RSS),
            new SymbologyMap(
                53,
                SymbologyHelpersBase.Symbologies.EAN13),
            new SymbologyMap(
                52,
                SymbologyHelpersBase.Symbologies.EAN8),
            new SymbologyMap(
                57,
                SymbologyHelpersBase.Symbologies.I25),
            new SymbologyMap(
                62,
                SymbologyHelpersBase.Symbologies.IATA25),
            new SymbologyMap(
                100,
                SymbologyHelpersBase.Symbologies.Maxicode),
            new SymbologyMap(
                118,
                SymbologyHelpersBase.Symbologies.KoreaPostal),
            new SymbologyMap(
                72,
                SymbologyHelpersBase.Symbologies.PDF417),
            new SymbologyMap(
                69,
                SymbologyHelpersBase.Symbologies.MicroPDF417),
            new SymbologyMap(
                51,
                SymbologyHelpersBase.Symbologies.MSI),
            new SymbologyMap(
                64,
                SymbologyHelpersBase.Symbologies.Matrix25),
            new SymbologyMap(
                98,
                SymbologyHelpersBase.Symbologies.DataMatrix),
            new SymbologyMap(
                97,
                SymbologyHelpersBase.Symbologies.QR),
            new SymbologyMap(
                74,
                SymbologyHelpersBase.Symbologies.QR),
            new SymbologyMap(
                76,
                SymbologyHelpersBase.Symbologies.RSS),
            new SymbologyMap(
                66,
                SymbologyHelpersBase.Symbologies.ChinaPostal),
            new SymbologyMap(
                63,
                SymbologyHelpersBase.Symbologies.ECCUCC),
            new SymbologyMap(
                50,
                SymbologyHelpersBase.Symbologies.UPCA),
            new SymbologyMap(
                48,
                SymbologyHelpersBase.Symbologies.UPCE),
            new SymbologyMap(
                121,
                SymbologyHelpersBase.Symbologies.BritishPostal)
        };

        /// <summary>
        /// Pairs one native ID with one shared enum value; the table lists several IDs for some
        /// enum values, and both lookups stop at the first match.
        /// </summary>
        private class SymbologyMap
        {
            /// <summary>
            /// Stored as int but narrowed to byte by ConvertSymbologyToMotorola, and compared
            /// against a byte label type in ConvertMotorolaSymbology.
            /// </summary>
            public int MotorolaID;
            public SymbologyHelpersBase.Symbologies ITSNID;

            public SymbologyMap()
            {
            }

            public SymbologyMap(
                int MotoID,
                SymbologyHelpersBase.Symbologies IID)
            {
                MotorolaID = MotoID;
                ITSNID = IID;
            }
        }

        /// <summary>
        /// Linear scan of _SymbologyMapping for the first entry with this native ID; an ID not in
        /// the table returns Any. For example, 59 and 55 both return Code39, while 200 returns Any.
        /// </summary>
        internal static SymbologyHelpersBase.Symbologies
            ConvertMotorolaSymbology(byte bSymbology)
        {
            SymbologyHelpersBase.Symbologies eRes =
                SymbologyHelpersBase.Symbologies.Any;

            for (int i = 0; i < _SymbologyMapping.Length; i++)
            {
                if (_SymbologyMapping[i].MotorolaID == bSymbology)
                {
                    eRes = _SymbologyMapping[i].ITSNID;
                    break;
                }
            }

            return eRes;
        }

        /// <summary>
        /// Reverse lookup returning the first native ID listed for the enum value, or 0 when the
        /// value has no entry, as for Any. Because of first-match, a round trip can change the ID:
        /// 59 maps to Code39, which maps back to 55.
        /// </summary>
        internal static byte ConvertSymbologyToMotorola(
            SymbologyHelpersBase.Symbologies eSymbology)
        {
            byte bRes = 0;

            for (int i = 0; i < _SymbologyMapping.Length; i++)
            {
                if (_SymbologyMapping[i].ITSNID == eSymbology)
                {
                    bRes = (byte)_SymbologyMapping[i].MotorolaID;
                    break;
                }
            }

            return bRes;
        }
        #endregion

        #region Scanner Commands

        /// <summary>
        /// Opens the scanner once: with _ScannerHandle already set it returns false without
        /// reopening. It asks SCAN_FindFirst for a device name and keeps the default name when that
        /// fails, opens the device, then reads the terminal type to set IsKiosk. Any exception is
        /// swallowed and shows only as a false result.
        /// </summary>
        public bool ScanInit()
        {
            bool bSuccess = false;

            try
            {
                if (_ScannerHandle == IntPtr.Zero)
                {
                    // Find the first scanner
                    string strDevName = "SCN1:";
                    SCAN_FINDINFO findInfo = new SCAN_FINDINFO();
                    // The size header must be filled before the call; dwAllocated and dwUsed both
                    // carry the full marshaled size.
                    findInfo.StructInfo.dwAllocated =
                        Marshal.SizeOf(findInfo);
                    findInfo.StructInfo.dwUsed =
                        Marshal.SizeOf(typeof(SCAN_FINDINFO));
                    IntPtr findHandle = IntPtr.Zero;
                    // A failed search leaves strDevName at its default and the open is still
                    // attempted.
                    int iResult = SCAN_FindFirst(
                        ref findInfo,
                        ref findHandle);

                    if (iResult == E_SCN_SUCCESS)
                    {
                        // szDeviceName is a fixed MAX_DEVICE_NAME array padded with nulls, so
                        // trailing nulls are trimmed before the name reaches SCAN_Open.
                        strDevName = new String(findInfo.szDeviceName);
                        strDevName =
                            strDevName.TrimEnd(new char[] { '\0' });
                    }

                    // Open the scanner 
                    iResult = SCAN_Open(
                        strDevName,
                        ref _ScannerHandle);
                    if (iResult == E_SCN_SUCCESS)
                    {
                        MotorolaDeviceInfo mdi = new MotorolaDeviceInfo();
                        // IsKiosk is only ever set to true here, when the terminal type equals
                        // 0x3E; ScanUninit does not reset it, so a reopened handle keeps an
                        // earlier true value.
                        int iTerminalType = mdi.GetTerminalType();
                        if (iTerminalType == 0x3E)
                        {
                            IsKiosk = true;
                        }
                        // True only after SCAN_Open succeeded, whether or not the kiosk check
                        // matched.
                        bSuccess = true;
                    }
                }
            }
            catch
            {
                // if an exception was thrown then a scanner could not be 
                //  initialized.
            }

            return bSuccess;
        }

        /// <summary>
        /// Closes the handle and zeroes it so ScanInit can open again and the other commands treat
        /// the scanner as closed; a second call does nothing because of the zero check.
        /// </summary>
        public void ScanUninit()
        {
            try
            {
                // If the scanner is open then close it
                if (_ScannerHandle != IntPtr.Zero)
                {
                    SCAN_Close(_ScannerHandle);
                    _ScannerHandle = IntPtr.Zero;
                }
            }
            catch (System.Exception err)
            {
                ErrorLogging.ReportError("ScanInit: " + err.Message);
            }
        }

        /// <summary>
        /// Does nothing without an open handle. Enabling calls SCAN_Enable first, then in kiosk
        /// mode adjusts reader parameters and turns the soft trigger on; disabling turns the soft
        /// trigger off in kiosk mode before SCAN_Disable and SCAN_Flush.
        /// </summary>
        public void ScannerEnable(bool bEnable)
        {
            try
            {
                // Enable/disable the scanner as specified
                if (_ScannerHandle != IntPtr.Zero)
                {
                    if (bEnable)
                    {
                        SCAN_Enable(_ScannerHandle);

                        if (IsKiosk)
                        {
                            // Load the Kiosk Presentation Settings
                            bool bSoftTrigger = true;
                            // Presentation mode is reapplied on every enable, before the soft
                            // trigger is switched on.
                            SetPresentationMode();
                            SCAN_SetSoftTrigger(_ScannerHandle, ref bSoftTrigger);
                        } 
                    }
                    else
                    {
                        if (IsKiosk)
                        {
                            // Turn off Soft Trigger
                            bool bSoftTrigger = false;
                            SCAN_SetSoftTrigger(_ScannerHandle, ref bSoftTrigger);
                        }
                        SCAN_Disable(_ScannerHandle);
                        SCAN_Flush(_ScannerHandle);
                    }
                }
            }
            catch (System.Exception err)
            {
                ErrorLogging.ReportError("ScanInit: " + err.Message);
            }
        }

        /// <summary>
        /// Re-arms the soft trigger in kiosk mode; outside kiosk mode it does nothing.
        /// </summary>
        public void RestartScanning()
        {
            if (IsKiosk)
            {
                // Start Scanning 
                bool bSoftTrigger = true;
                SCAN_SetSoftTrigger(_ScannerHandle, ref bSoftTrigger);
            }
        }

        /// <summary>
        /// Read-modify-write of reader parameters: the header goes into an unmanaged block, the
        /// current settings are fetched into it, and only when dwReaderType is 2 is dwAimType
        /// changed to 4 and the whole block sent back, so every other field keeps the device's
        /// values. Exceptions are swallowed without logging.
        /// </summary>
        private void SetPresentationMode()
        {
            READER_PARAMS_IMAGER reader_params = new READER_PARAMS_IMAGER();
            reader_params.StructInfo.dwAllocated = Marshal.SizeOf(reader_params);
            reader_params.StructInfo.dwUsed = Marshal.SizeOf(typeof(READER_PARAMS_IMAGER));
            IntPtr ptrReadersParams = 
                Marshal.AllocHGlobal(Marshal.SizeOf(reader_params));

            // fDeleteOld is false because the block is freshly allocated and holds no earlier
            // structure.
            Marshal.StructureToPtr(reader_params, ptrReadersParams, false);
            try
            {
                int iResult = SCAN_GetReaderParams(_ScannerHandle, ptrReadersParams);

                if (iResult == E_SCN_SUCCESS)
                {
                    reader_params = (READER_PARAMS_IMAGER)Marshal.PtrToStructure(
                        ptrReadersParams,
                        typeof(READER_PARAMS_IMAGER));

                    if (reader_params.dwReaderType == 2)
                    {
                        reader_params.dwAimType = 4;

                        Marshal.StructureToPtr(
                            reader_params, 
                            ptrReadersParams, 
                            true);

                        iResult = SCAN_SetReaderParams(_ScannerHandle, 
                            ptrReadersParams);
                    }
                }
            }
            catch { }

            // Placed after the try and catch, so the block is freed even when marshaling or a
            // native call throws.
            Marshal.FreeHGlobal(ptrReadersParams);
        }

        /// <summary>
        /// Blocks for one label and returns true with its text and symbology, or false with an
        /// empty string and Any when no scanner is open or the read fails. Each call allocates and
        /// frees its own native buffer.
        /// </summary>
        internal bool WaitForScan(
            ref String strMessage,
            ref SymbologyHelpersBase.Symbologies eSymbology)
        {
            bool bReturn = false;

            strMessage = "";
            eSymbology = SymbologyHelpersBase.Symbologies.Any;
            if (_ScannerHandle != IntPtr.Zero)
            {
                IntPtr ptrBuffer = SCAN_AllocateBuffer(
                    1,
                    DATA_BUFFER_SIZE);
                int iResult = SCAN_ReadLabelWait(
                    _ScannerHandle,
                    ptrBuffer,
                    0);
                // On failure nothing is marshaled and the outputs keep the empty defaults set
                // above.
                if (iResult == E_SCN_SUCCESS)
                {
                    // Only the header is marshaled; the label text sits dwOffsetDataBuff bytes
                    // into the same native block.
                    SCAN_BUFFER sData =
                        (SCAN_BUFFER)Marshal.PtrToStructure(
                        ptrBuffer,
                        typeof(SCAN_BUFFER));

                    // The copy covers everything from the buffer start to the end of the data
                    // area, so dwOffsetDataBuff can be used directly as an index into Data.
                    byte[] Data = new
                        byte[sData.dwOffsetDataBuff +
                        sData.dwDataBuffSize];

                    Marshal.Copy(
                        ptrBuffer,
                        Data,
                        0,
                        sData.dwOffsetDataBuff +
                        sData.dwDataBuffSize);

                    // dwDataLength is treated as a count of UTF-16 characters, so the byte count
                    // is doubled: an offset of 200 and a length of 6 decode bytes 200 to 211.
                    strMessage = Encoding.Unicode.GetString(
                        Data,
                        sData.dwOffsetDataBuff,
                        sData.dwDataLength * 2);
                    // Only the low byte of the label type is looked up; types missing from the
                    // mapping table come back as Any.
                    eSymbology = ConvertMotorolaSymbology(
                        (byte)sData.dwLabelType);
                    bReturn = true;
                }
                // Freed on both success and failure paths; it is allocated only inside the
                // open-handle check, so nothing is freed otherwise.
                SCAN_DeallocateBuffer(ptrBuffer);
            }

            return bReturn;
        }

        #endregion

        #region Private Function Preparation
        /// <summary>
        /// Must match the native buffer header field for field, since WaitForScan reads
        /// dwOffsetDataBuff, dwDataBuffSize, dwDataLength and dwLabelType by position.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct SCAN_BUFFER
        {
            public STRUCT_INFO StructInfo;

            public int dwDataBuffSize;
            public int dwOffsetDataBuff;
            public int dwDataLength;
            public int dwTimeout;
            public int dwStatus;
            public int bText;
            public int dwLabelType;
            public int dwRequestID;

            /// <summary>
            /// Never read here but must stay in place: removing it would shift dwDirection and
            /// every later field.
            /// </summary>
            private SYSTEMTIME TimeStamp;

            public int dwDirection;

            [MarshalAs(
                UnmanagedType.ByValArray, 
                SizeConst = MAX_SRC)]
            public char[] szSource;

            public int bIsMultiPart;
            public int dwScanID;
            public int dwBarcodeID;
            public int dwNumRemaining;
            public int dwOffsetAuxDataBuff;
            public int dwAuxDataLength;
            public int dwAuxDataFormat;
        }

        /// <summary>
        /// Filled by SCAN_FindFirst; ScanInit reads only szDeviceName.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct SCAN_FINDINFO
        {
            public STRUCT_INFO StructInfo;

            [MarshalAs(
                UnmanagedType.ByValArray,
                SizeConst = MAX_DEVICE_NAME)]
            public char[] szDeviceName;

            [MarshalAs(
                UnmanagedType.ByValArray,
                SizeConst = MAX_DEVICE_NAME)]
            public char[] szPortName;

            [MarshalAs(
                UnmanagedType.ByValArray,
                SizeConst = MAX_PATH)]
            public char[] szFriendlyName;

            [MarshalAs(
                UnmanagedType.ByValArray,
                SizeConst = MAX_PATH)]
            public char[] szRegistryBasePath;

            public int dwDeviceType;
            public int dwDeviceModel;
        }

        /// <summary>
        /// Eight 16-bit fields, 16 bytes, held so SCAN_BUFFER's later fields land at the right
        /// offsets.
        /// </summary>
        private struct SYSTEMTIME
        {
            public ushort wYear;
            public ushort wMonth;
            public ushort wDayOfWeek;
            public ushort wDay;
            public ushort wHour;
            public ushort wMinute;
            public ushort wSecond;
            public ushort wMilliseconds;
        }

        /// <summary>
        /// Size header at the start of every native struct here; callers set dwAllocated to the
        /// marshaled size and dwUsed to the part the callee should read.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct STRUCT_INFO
        {
            public int dwAllocated;
            public int dwUsed;
        }

        /// <summary>
        /// Round-tripped by SetPresentationMode, which reads dwReaderType and writes dwAimType; all
        /// other fields go back with the values the device returned.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct READER_PARAMS_IMAGER
        {
            public STRUCT_INFO StructInfo;

            // General Settings
            public int dwReaderType;

            // Image Settings
                // Aim Information
                public int dwAimType;
                public int dwAimDuration;
                public int dwAimMode;
                public int dwBeamTimer;
                public int dwPointerTimer;

                public int dwImageCaptureTimeout;
                public int dwImageCompressionTimeout;
                public int dwLinearSecurityLevel;
                public int dwFocusMode;
                public int dwFocusPosition;

            // Decode Modes
                public int bPoorQuality1DMode;
                public int dwPicklistModeEx;
                public int dwDPMMode;
                public int dwIlluminationMode;

                public int rVFPositionLeft;
                public int rVFPositionTop;
                public int rVFPositionRight;
                public int rVFPositionBottom;
                public int dwVFMode;
                public int dwVFFeedback;
                public int dwVFFeedbackTime;

                public int dwInverse1DMode;
                public int dwSameSymbolTimeout;
                public int dwDifferentSymbolTimeout;
                public int dwLcdMode;
        }

        #endregion
    }
}
