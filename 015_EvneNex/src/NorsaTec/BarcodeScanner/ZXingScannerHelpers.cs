/*
 * Maps barcode symbologies between the application's Symbologies enum and ZXing's BarcodeFormat,
 * and builds the list of formats a ZXing reader should look for. SetupSymbologyOptions is the
 * entry point: it returns one format when a specific symbology is requested, the enabled formats
 * when the configuration is customized, or a broad default set otherwise. The two converters are
 * plain switch tables that don't fully invert each other, since RSS_EXPANDED and RSS_14 both map
 * to RSS but RSS maps back only to RSS_14. Unmatched values fall back to Code39 in both
 * directions.
 */
using System.Collections.Generic;
using System.Linq;

using ZXing;
using MfgBase;

namespace NorsaTec.BarcodeScanner
{
    class ZXingScannerHelpers
    {
        /// <summary>
        /// Returns a new list on each call, so callers may change it freely. The list can come back
        /// empty when customized symbologies are on and every checked symbology is disabled.
        /// </summary>
        public static List<ZXing.BarcodeFormat> SetupSymbologyOptions(SymbologyHelpersBase.Symbologies SpecificSymbology, SymbologySettingsBaseList SymbologyConfig)
        {
            List<ZXing.BarcodeFormat> lst = new List<ZXing.BarcodeFormat>();

            // A specific symbology skips the configuration entirely, even when customized
            // symbologies are enabled. The converter turns any value it has no case for into
            // CODE_39.
            if (SpecificSymbology != SymbologyHelpersBase.Symbologies.Any)
            {
                lst.Add(ConvertDRAVEVEXSymbologyToZXing(SpecificSymbology));
            }
            else
            {
                // Each enabled symbology adds one format, and the list keeps the order of these
                // checks. Only the symbologies checked below can be turned on; any other format is
                // never added in this branch.
                if (SymbologyConfig.UseCustomizedSymbologies)
                {
                    // The Enabled property is read from GetConfigBySymbology's result with no null
                    // check, so this code needs that call to return an object for each symbology
                    // checked here.
                    if (SymbologyConfig.GetConfigBySymbology(SymbologyHelpersBase.Symbologies.Aztec).Enabled)
                    {
                        lst.Add(BarcodeFormat.AZTEC);
                    }
                    if (SymbologyConfig.GetConfigBySymbology(SymbologyHelpersBase.Symbologies.Codabar).Enabled)
                    {
                        lst.Add(BarcodeFormat.CODABAR);
                    }
                    if (SymbologyConfig.GetConfigBySymbology(SymbologyHelpersBase.Symbologies.Code39).Enabled)
                    {
                        lst.Add(BarcodeFormat.CODE_39);
                    }
                    if (SymbologyConfig.GetConfigBySymbology(SymbologyHelpersBase.Symbologies.Code93).Enabled)
                    {
                        lst.Add(BarcodeFormat.CODE_93);
                    }
                    if (SymbologyConfig.GetConfigBySymbology(SymbologyHelpersBase.Symbologies.Code128).Enabled)
                    {
                        lst.Add(BarcodeFormat.CODE_128);
                    }

                    if (SymbologyConfig.GetConfigBySymbology(SymbologyHelpersBase.Symbologies.DataMatrix).Enabled)
                    {
                        lst.Add(BarcodeFormat.DATA_MATRIX);
                    }
                    if (SymbologyConfig.GetConfigBySymbology(SymbologyHelpersBase.Symbologies.EAN8).Enabled)
                    {
                        lst.Add(BarcodeFormat.EAN_8);
                    }
                    if (SymbologyConfig.GetConfigBySymbology(SymbologyHelpersBase.Symbologies.EAN13).Enabled)
                    {
                        lst.Add(BarcodeFormat.EAN_13);
                    }
                    // The I25 symbology corresponds to ZXing's ITF format.
                    if (SymbologyConfig.GetConfigBySymbology(SymbologyHelpersBase.Symbologies.I25).Enabled)
                    {
                        lst.Add(BarcodeFormat.ITF);
                    }
                    if (SymbologyConfig.GetConfigBySymbology(SymbologyHelpersBase.Symbologies.Maxicode).Enabled)
                    {
                        lst.Add(BarcodeFormat.MAXICODE);
                    }

                    if (SymbologyConfig.GetConfigBySymbology(SymbologyHelpersBase.Symbologies.PDF417).Enabled)
                    {
                        lst.Add(BarcodeFormat.PDF_417);
                    }
                    if (SymbologyConfig.GetConfigBySymbology(SymbologyHelpersBase.Symbologies.QR).Enabled)
                    {
                        lst.Add(BarcodeFormat.QR_CODE);
                    }
                    // Enabling RSS adds only RSS_14 here, not RSS_EXPANDED, although
                    // ConvertZXingSymbologyToDRAVEVEX reports both as RSS.
                    if (SymbologyConfig.GetConfigBySymbology(SymbologyHelpersBase.Symbologies.RSS).Enabled)
                    {
                        lst.Add(BarcodeFormat.RSS_14);
                    }

                    if (SymbologyConfig.GetConfigBySymbology(SymbologyHelpersBase.Symbologies.UPCA).Enabled)
                    {
                        lst.Add(BarcodeFormat.UPC_A);
                    }
                    if (SymbologyConfig.GetConfigBySymbology(SymbologyHelpersBase.Symbologies.UPCE).Enabled)
                    {
                        lst.Add(BarcodeFormat.UPC_E);
                    }
                    if (SymbologyConfig.GetConfigBySymbology(SymbologyHelpersBase.Symbologies.MSI).Enabled)
                    {
                        lst.Add(BarcodeFormat.MSI);
                    }

                    if (SymbologyConfig.GetConfigBySymbology(SymbologyHelpersBase.Symbologies.Plessey).Enabled)
                    {
                        lst.Add(BarcodeFormat.PLESSEY);
                    }
                }
                else
                {
                    // Without customization the All_1D group is listed together with each 2D
                    // format and with MSI and PLESSEY, each added as its own entry.
                    lst.Add(BarcodeFormat.All_1D);
                    lst.Add(BarcodeFormat.AZTEC);

                    lst.Add(BarcodeFormat.DATA_MATRIX);
                    lst.Add(BarcodeFormat.MAXICODE);

                    lst.Add(BarcodeFormat.PDF_417);
                    lst.Add(BarcodeFormat.QR_CODE);

                    lst.Add(BarcodeFormat.MSI);
                    lst.Add(BarcodeFormat.PLESSEY);
                }
            }

            return lst;
        }

        /// <summary>
        /// Translates a format reported by ZXing back into the application's enum. Every case,
        /// including the default, assigns Result, so the method never returns Any.
        /// </summary>
        public static SymbologyHelpersBase.Symbologies ConvertZXingSymbologyToDRAVEVEX(BarcodeFormat ZXingSymbology)
        {
            SymbologyHelpersBase.Symbologies Result = SymbologyHelpersBase.Symbologies.Any;

            switch (ZXingSymbology)
            {
                case ZXing.BarcodeFormat.AZTEC:
                    Result = SymbologyHelpersBase.Symbologies.Aztec;
                    break;
                case ZXing.BarcodeFormat.CODABAR:
                    Result = SymbologyHelpersBase.Symbologies.Codabar;
                    break;
                case ZXing.BarcodeFormat.CODE_39:
                    Result = SymbologyHelpersBase.Symbologies.Code39;
                    break;

                case ZXing.BarcodeFormat.CODE_93:
                    Result = SymbologyHelpersBase.Symbologies.Code93;
                    break;
                case ZXing.BarcodeFormat.CODE_128:
                    Result = SymbologyHelpersBase.Symbologies.Code128;
                    break;

                case ZXing.BarcodeFormat.DATA_MATRIX:
                    Result = SymbologyHelpersBase.Symbologies.DataMatrix;
                    break;
                case ZXing.BarcodeFormat.EAN_8:
                    Result = SymbologyHelpersBase.Symbologies.EAN8;
                    break;

                case ZXing.BarcodeFormat.EAN_13:
                    Result = SymbologyHelpersBase.Symbologies.EAN13;
                    break;
                case ZXing.BarcodeFormat.ITF:
                    Result = SymbologyHelpersBase.Symbologies.I25;
                    break;
                case ZXing.BarcodeFormat.MAXICODE:
                    Result = SymbologyHelpersBase.Symbologies.Maxicode;
                    break;

                case ZXing.BarcodeFormat.PDF_417:
                    Result = SymbologyHelpersBase.Symbologies.PDF417;
                    break;
                case ZXing.BarcodeFormat.QR_CODE:
                    Result = SymbologyHelpersBase.Symbologies.QR;
                    break;

                case ZXing.BarcodeFormat.RSS_14:
                    Result = SymbologyHelpersBase.Symbologies.RSS;
                    break;
                // Both RSS variants collapse into one RSS value, so the caller can't tell which
                // one was read.
                case ZXing.BarcodeFormat.RSS_EXPANDED:
                    Result = SymbologyHelpersBase.Symbologies.RSS;
                    break;

                case ZXing.BarcodeFormat.UPC_A:
                    Result = SymbologyHelpersBase.Symbologies.UPCA;
                    break;
                case ZXing.BarcodeFormat.UPC_E:
                    Result = SymbologyHelpersBase.Symbologies.UPCE;
                    break;

                case ZXing.BarcodeFormat.MSI:
                    Result = SymbologyHelpersBase.Symbologies.MSI;
                    break;
                case ZXing.BarcodeFormat.PLESSEY:
                    Result = SymbologyHelpersBase.Symbologies.Plessey;
                    break;
                // Any other format ZXing can report, such as one without its own case here, is
                // reported as Code39.
                default:
                    Result = SymbologyHelpersBase.Symbologies.Code39;
                    break;
            }

            return Result;
        }

        /// <summary>
        /// Inverse mapping, used by SetupSymbologyOptions for a single requested symbology. Every
        /// case including the default assigns Result, so All_1D is never returned.
        /// </summary>
        public static ZXing.BarcodeFormat ConvertDRAVEVEXSymbologyToZXing(SymbologyHelpersBase.Symbologies eSymbology)
        {
            BarcodeFormat Result = BarcodeFormat.All_1D;

            switch (eSymbology)
            {
                case SymbologyHelpersBase.Symbologies.Aztec:
                    Result = ZXing.BarcodeFormat.AZTEC;
                    break;
                case SymbologyHelpersBase.Symbologies.Codabar:
                    Result = ZXing.BarcodeFormat.CODABAR;
                    break;
                case SymbologyHelpersBase.Symbologies.Code39:
                    Result = ZXing.BarcodeFormat.CODE_39;
                    break;

                case SymbologyHelpersBase.Symbologies.Code93:
                    Result = ZXing.BarcodeFormat.CODE_93;
                    break;
                case SymbologyHelpersBase.Symbologies.Code128:
                    Result = ZXing.BarcodeFormat.CODE_128;
                    break;

                case SymbologyHelpersBase.Symbologies.DataMatrix:
                    Result = ZXing.BarcodeFormat.DATA_MATRIX;
                    break;
                case SymbologyHelpersBase.Symbologies.EAN8:
                    Result = ZXing.BarcodeFormat.EAN_8;
                    break;

                case SymbologyHelpersBase.Symbologies.EAN13:
                    Result = ZXing.BarcodeFormat.EAN_13;
                    break;
                case SymbologyHelpersBase.Symbologies.I25:
                    Result = ZXing.BarcodeFormat.ITF;
                    break;
                case SymbologyHelpersBase.Symbologies.Maxicode:
                    Result = ZXing.BarcodeFormat.MAXICODE;
                    break;

                case SymbologyHelpersBase.Symbologies.PDF417:
                    Result = ZXing.BarcodeFormat.PDF_417;
                    break;
                case SymbologyHelpersBase.Symbologies.QR:
                    Result = ZXing.BarcodeFormat.QR_CODE;
                    break;

                // RSS is always sent to ZXing as RSS_14, so a specific RSS request never includes
                // the expanded variant.
                case SymbologyHelpersBase.Symbologies.RSS:
                    Result = ZXing.BarcodeFormat.RSS_14;
                    break;

                case SymbologyHelpersBase.Symbologies.UPCA:
                    Result = ZXing.BarcodeFormat.UPC_A;
                    break;
                case SymbologyHelpersBase.Symbologies.UPCE:
                    Result = ZXing.BarcodeFormat.UPC_E;
                    break;

                case SymbologyHelpersBase.Symbologies.MSI:
                    Result = ZXing.BarcodeFormat.MSI;
                    break;
                case SymbologyHelpersBase.Symbologies.Plessey:
                    Result = ZXing.BarcodeFormat.PLESSEY;
                    break;
                // Any, and any value without a case, becomes CODE_39. A scan restricted this way
                // only looks for Code 39.
                default:
                    Result = ZXing.BarcodeFormat.CODE_39;
                    break;
            }
            return Result;
        }
    }
}
