/*
 * Translates between the application's symbology enumeration and ZXing's BarcodeFormat values, and
 * builds the list of formats a ZXing decoder should look for. SetupSymbologyOptions handles three
 * cases: one specific symbology, all codes narrowed by per-symbology settings, or all codes with a
 * fixed broad set; the specific case goes through ConvertITSNSymbologyToZXing. The two conversion
 * methods are mirror-image switches, but the pair is not a perfect round trip, since two ZXing
 * formats collapse onto one value and both directions send anything unmatched to Code 39.
 */
using System.Collections.Generic;
using ZXing;
using ZXing.Common;
using ZXing.Datamatrix;
using MfgBase;

namespace NorsaTec.BarcodeScanner
{
    class ZXingScannerHelpers
    {
        /// <summary>
        /// Returns a new list on each call. Unknown is taken as a request for every code rather
        /// than as an unmatched value, which matters because ConvertITSNSymbologyToZXing would turn
        /// Unknown into CODE_39.
        /// </summary>
        public static List<BarcodeFormat> SetupSymbologyOptions(SymbologyHelpersBase.Symbologies SpecificSymbology, SymbologySettingsBaseList SymbologyConfig)
        {
            // Formats are appended in the order of the checks below, not in enum order.
            List<BarcodeFormat> ZB = new List<BarcodeFormat>();
            if (SpecificSymbology == SymbologyHelpersBase.Symbologies.Unknown) //All Codes
            {
                // With customized settings, each enabled symbology adds exactly one format; if
                // none is enabled the list comes back empty rather than falling back to the broad
                // set.
                if (SymbologyConfig.UseCustomizedSymbologies)
                {
                    if (SymbologyConfig.GetConfigBySymbology(SymbologyHelpersBase.Symbologies.GS1Datamatrix).Enabled)
                    {
                        ZB.Add(BarcodeFormat.AZTEC);
                    }
                    if (SymbologyConfig.GetConfigBySymbology(SymbologyHelpersBase.Symbologies.Matrix2of5).Enabled)
                    {
                        ZB.Add(BarcodeFormat.CODABAR);
                    }
                    // Each GetConfigBySymbology call fetches the settings for one symbology, and
                    // only its Enabled flag decides whether the matching format is added.
                    if (SymbologyConfig.GetConfigBySymbology(SymbologyHelpersBase.Symbologies.Code39).Enabled)
                    {
                        ZB.Add(BarcodeFormat.CODE_39);
                    }
                    if (SymbologyConfig.GetConfigBySymbology(SymbologyHelpersBase.Symbologies.Code93).Enabled)
                    {
                        ZB.Add(BarcodeFormat.CODE_93);
                    }
                    if (SymbologyConfig.GetConfigBySymbology(SymbologyHelpersBase.Symbologies.Code128).Enabled)
                    {
                        ZB.Add(BarcodeFormat.CODE_128);
                    }
                    if (SymbologyConfig.GetConfigBySymbology(SymbologyHelpersBase.Symbologies.DataMatrix).Enabled)
                    {
                        ZB.Add(BarcodeFormat.DATA_MATRIX);
                    }
                    if (SymbologyConfig.GetConfigBySymbology(SymbologyHelpersBase.Symbologies.EAN8).Enabled)
                    {
                        ZB.Add(BarcodeFormat.EAN_8);
                    }
                    if (SymbologyConfig.GetConfigBySymbology(SymbologyHelpersBase.Symbologies.EAN13).Enabled)
                    {
                        ZB.Add(BarcodeFormat.EAN_13);
                    }
                    if (SymbologyConfig.GetConfigBySymbology(SymbologyHelpersBase.Symbologies.Interleaved2of5).Enabled)
                    {
                        ZB.Add(BarcodeFormat.ITF);
                    }
                    if (SymbologyConfig.GetConfigBySymbology(SymbologyHelpersBase.Symbologies.MaxiCode).Enabled)
                    {
                        ZB.Add(BarcodeFormat.MAXICODE);
                    }
                    if (SymbologyConfig.GetConfigBySymbology(SymbologyHelpersBase.Symbologies.PDF417).Enabled)
                    {
                        ZB.Add(BarcodeFormat.PDF_417);
                    }
                    if (SymbologyConfig.GetConfigBySymbology(SymbologyHelpersBase.Symbologies.QRCode).Enabled)
                    {
                        ZB.Add(BarcodeFormat.QR_CODE);
                    }
                    // Only RSS_14 is added for RSS1, so the expanded form is not requested here
                    // even though ConvertZXingSymbologyToITSN accepts it.
                    if (SymbologyConfig.GetConfigBySymbology(SymbologyHelpersBase.Symbologies.RSS1).Enabled)
                    {
                        ZB.Add(BarcodeFormat.RSS_14);
                    }
                    if (SymbologyConfig.GetConfigBySymbology(SymbologyHelpersBase.Symbologies.UPCA).Enabled)
                    {
                        ZB.Add(BarcodeFormat.UPC_A);
                    }
                    if (SymbologyConfig.GetConfigBySymbology(SymbologyHelpersBase.Symbologies.UPCE).Enabled)
                    {
                        ZB.Add(BarcodeFormat.UPC_E);
                    }
                    // MSI and Plessey come last here, matching their place at the end of the broad
                    // set below.
                    if (SymbologyConfig.GetConfigBySymbology(SymbologyHelpersBase.Symbologies.MSI).Enabled)
                    {
                        ZB.Add(BarcodeFormat.MSI);
                    }
                    if (SymbologyConfig.GetConfigBySymbology(SymbologyHelpersBase.Symbologies.Plessey).Enabled)
                    {
                        ZB.Add(BarcodeFormat.PLESSEY);
                    }
                }
                else
                {
                    // All_1D stands for the one-dimensional formats as a group in a single entry,
                    // followed by the 2D formats and by MSI and Plessey listed separately.
                    ZB.Add(BarcodeFormat.All_1D);
                    ZB.Add(BarcodeFormat.AZTEC);
                    ZB.Add(BarcodeFormat.DATA_MATRIX);
                    ZB.Add(BarcodeFormat.MAXICODE);
                    ZB.Add(BarcodeFormat.PDF_417);
                    ZB.Add(BarcodeFormat.QR_CODE);
                    ZB.Add(BarcodeFormat.MSI);
                    ZB.Add(BarcodeFormat.PLESSEY);
                }
            }
            else
            {
                // A specific symbology yields a one-element list; a value the converter does not
                // list becomes CODE_39.
                ZB.Add(ConvertITSNSymbologyToZXing(SpecificSymbology));
            }
            // The list is returned even when empty; nothing here ensures it holds at least one
            // format.
            return ZB;
        }
        /// <summary>
        /// Maps a format reported by ZXing back to the application's enumeration. RSS_14 and
        /// RSS_EXPANDED both become RSS1, and any other unlisted format is reported as Code39, so
        /// the result is never Unknown.
        /// </summary>
        public static SymbologyHelpersBase.Symbologies ConvertZXingSymbologyToITSN(ZXing.BarcodeFormat ZXingSymbology)
        {
            SymbologyHelpersBase.Symbologies Result = SymbologyHelpersBase.Symbologies.Unknown;
            switch (ZXingSymbology)
            {
                case BarcodeFormat.AZTEC:
                    {
                        Result = SymbologyHelpersBase.Symbologies.GS1Datamatrix;
                        break;
                    }
                case BarcodeFormat.CODABAR:
                    {
                        Result = SymbologyHelpersBase.Symbologies.Matrix2of5;
                        break;
                    }
                case BarcodeFormat.CODE_39:
                    {
                        Result = SymbologyHelpersBase.Symbologies.Code39;
                        break;
                    }
                case BarcodeFormat.CODE_93:
                    {
                        Result = SymbologyHelpersBase.Symbologies.Code93;
                        break;
                    }
                case BarcodeFormat.CODE_128:
                    {
                        Result = SymbologyHelpersBase.Symbologies.Code128;
                        break;
                    }
                case BarcodeFormat.DATA_MATRIX:
                    {
                        Result = SymbologyHelpersBase.Symbologies.DataMatrix;
                        break;
                    }
                case BarcodeFormat.EAN_8:
                    {
                        Result = SymbologyHelpersBase.Symbologies.EAN8;
                        break;
                    }
                case BarcodeFormat.EAN_13:
                    {
                        Result = SymbologyHelpersBase.Symbologies.EAN13;
                        break;
                    }
                case BarcodeFormat.ITF:
                    {
                        Result = SymbologyHelpersBase.Symbologies.Interleaved2of5;
                        break;
                    }
                case BarcodeFormat.MAXICODE:
                    {
                        Result = SymbologyHelpersBase.Symbologies.MaxiCode;
                        break;
                    }
                case BarcodeFormat.PDF_417:
                    {
                        Result = SymbologyHelpersBase.Symbologies.PDF417;
                        break;
                    }
                case BarcodeFormat.QR_CODE:
                    {
                        Result = SymbologyHelpersBase.Symbologies.QRCode;
                        break;
                    }
                case BarcodeFormat.RSS_14:
                    {
                        Result = SymbologyHelpersBase.Symbologies.RSS1;
                        break;
                    }
                // Expanded RSS shares RSS1 with RSS_14, so converting back gives RSS_14, not
                // RSS_EXPANDED.
                case BarcodeFormat.RSS_EXPANDED:
                    {
                        Result = SymbologyHelpersBase.Symbologies.RSS1;
                        break;
                    }
                case BarcodeFormat.UPC_A:
                    {
                        Result = SymbologyHelpersBase.Symbologies.UPCA;
                        break;
                    }
                case BarcodeFormat.UPC_E:
                    {
                        Result = SymbologyHelpersBase.Symbologies.UPCE;
                        break;
                    }
                case BarcodeFormat.MSI:
                    {
                        Result = SymbologyHelpersBase.Symbologies.MSI;
                        break;
                    }
                case BarcodeFormat.PLESSEY:
                    {
                        Result = SymbologyHelpersBase.Symbologies.Plessey;
                        break;
                    }
                // Unmatched formats fall back to Code39, so a caller cannot tell an unmapped
                // format from a real Code 39 read.
                default:
                    {
                        Result = SymbologyHelpersBase.Symbologies.Code39;
                        break;
                    }
            }
            // Every branch assigns Result, so its Unknown starting value is never what is
            // returned.
            return Result;
        }
        /// <summary>
        /// Converts one enumeration value to the single ZXing format used when only that symbology
        /// is wanted; the result is one of the cases below or CODE_39.
        /// </summary>
        public static ZXing.BarcodeFormat ConvertITSNSymbologyToZXing(SymbologyHelpersBase.Symbologies eSymbology)
        {
            ZXing.BarcodeFormat Result = BarcodeFormat.All_1D;
            switch (eSymbology)
            {
                case SymbologyHelpersBase.Symbologies.GS1Datamatrix:
                    {
                        Result = BarcodeFormat.AZTEC;
                        break;
                    }
                case SymbologyHelpersBase.Symbologies.Matrix2of5:
                    {
                        Result = BarcodeFormat.CODABAR;
                        break;
                    }
                case SymbologyHelpersBase.Symbologies.Code39:
                    {
                        Result = BarcodeFormat.CODE_39;
                        break;
                    }
                case SymbologyHelpersBase.Symbologies.Code93:
                    {
                        Result = BarcodeFormat.CODE_93;
                        break;
                    }
                case SymbologyHelpersBase.Symbologies.Code128:
                    {
                        Result = BarcodeFormat.CODE_128;
                        break;
                    }
                case SymbologyHelpersBase.Symbologies.DataMatrix:
                    {
                        Result = BarcodeFormat.DATA_MATRIX;
                        break;
                    }
                case SymbologyHelpersBase.Symbologies.EAN8:
                    {
                        Result = BarcodeFormat.EAN_8;
                        break;
                    }
                case SymbologyHelpersBase.Symbologies.EAN13:
                    {
                        Result = BarcodeFormat.EAN_13;
                        break;
                    }
                case SymbologyHelpersBase.Symbologies.Interleaved2of5:
                    {
                        Result = BarcodeFormat.ITF;
                        break;
                    }
                case SymbologyHelpersBase.Symbologies.MaxiCode:
                    {
                        Result = BarcodeFormat.MAXICODE;
                        break;
                    }
                case SymbologyHelpersBase.Symbologies.PDF417:
                    {
                        Result = BarcodeFormat.PDF_417;
                        break;
                    }
                case SymbologyHelpersBase.Symbologies.QRCode:
                    {
                        Result = BarcodeFormat.QR_CODE;
                        break;
                    }
                // RSS1 maps to RSS_14 only, never to RSS_EXPANDED.
                case SymbologyHelpersBase.Symbologies.RSS1:
                    {
                        Result = BarcodeFormat.RSS_14;
                        break;
                    }
                case SymbologyHelpersBase.Symbologies.UPCA:
                    {
                        Result = BarcodeFormat.UPC_A;
                        break;
                    }
                case SymbologyHelpersBase.Symbologies.UPCE:
                    {
                        Result = BarcodeFormat.UPC_E;
                        break;
                    }
                case SymbologyHelpersBase.Symbologies.MSI:
                    {
                        Result = BarcodeFormat.MSI;
                        break;
                    }
                case SymbologyHelpersBase.Symbologies.Plessey:
                    {
                        Result = BarcodeFormat.PLESSEY;
                        break;
                    }
                // Unknown and any other unlisted value land here, so converting Unknown asks ZXing
                // for Code 39 alone; SetupSymbologyOptions checks for Unknown first to avoid that.
                default:
                    {
                        Result = BarcodeFormat.CODE_39;
                        break;
                    }
            }
            // Every branch assigns Result, so the All_1D starting value is never what is returned.
            return Result;
        }
    }
}
