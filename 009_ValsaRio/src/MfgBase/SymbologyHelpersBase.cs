/*
 * Lists the barcode symbologies as an enum with fixed integer codes from 0 to 46, each tagged with
 * a Description attribute that holds its display name. SymbologySettingsBase records which
 * symbology it configures with these values, and the dictionary in SymbologySettingsBaseList is
 * keyed by them.
 */
using System.ComponentModel;

namespace MfgBase
{
    public class SymbologyHelpersBase
    {
        /// <summary>
        /// Every member has an explicit value, so reordering members keeps their integers, while
        /// changing a value changes what any stored or cast integer maps to.
        /// </summary>
        public enum Symbologies
        {
            /// <summary>
            /// Zero is the default for an unassigned field of this enum, so a new
            /// SymbologySettingsBase reports Any until its Symbology is set.
            /// </summary>
            [Description("Any")]
            Any = 0,
            /// <summary>
            /// The Description text can be read through reflection, for example with
            /// GetCustomAttribute, to show a readable name instead of the identifier.
            /// </summary>
            [Description("Code 39")]
            Code39 = 1,
            [Description("I 2of5")]
            I25 = 2,
            [Description("Code 128")]
            Code128 = 3,
            [Description("UPC-A")]
            UPCA = 4,
            [Description("Code 11")]
            Code11 = 5,
            [Description("Code 93")]
            Code93 = 6,
            [Description("IATA 2of5")]
            IATA25 = 7,
            [Description("Codabar")]
            Codabar = 8,
            [Description("MSI Plessy")]
            MSIPlessey = 9,
            [Description("Codablock")]
            Codablock = 10,
            [Description("Code 49")]
            Code49 = 11,
            [Description("ECC/UCC")]
            ECCUCC = 12,
            [Description("EAN-13")]
            EAN13 = 13,
            [Description("ISBT")]
            ISBT = 14,
            [Description("MSI")]
            MSI = 15,
            [Description("Planet")]
            Planet = 16,
            [Description("Plessey")]
            Plessey = 17,
            [Description("QR Code")]
            QR = 18,
            [Description("RSS")]
            RSS = 19,
            [Description("Aztec")]
            Aztec = 20,
            [Description("DataMatrix")]
            DataMatrix = 21,
            [Description("Maxicode")]
            Maxicode = 22,
            [Description("Micro PDF-417")]
            MicroPDF417 = 23,
            [Description("PDF-417")]
            PDF417 = 24,
            [Description("OCR")]
            OCR = 25,
            [Description("Postnet")]
            Postnet = 26,
            [Description("Japanese Postal")]
            JapanesePostal = 27,
            [Description("Dutch Postal")]
            DutchPostal = 28,
            [Description("Canadian Postal")]
            CanadianPostal = 29,
            [Description("British Postal")]
            BritishPostal = 30,
            [Description("Australian Postal")]
            AustralianPostal = 31,
            [Description("Trioptic")]
            Trioptic = 32,
            [Description("China Postal")]
            ChinaPostal = 33,
            [Description("Code 16K")]
            Code16K = 34,
            [Description("Code 32")]
            Code32 = 35,
            [Description("Coupon Code")]
            CouponCode = 36,
            [Description("Korea Postal")]
            KoreaPostal = 37,
            [Description("Matrix 2of5")]
            Matrix25 = 38,
            [Description("Posicode")]
            Posicode = 39,
            [Description("Straight 2of5")]
            Strt25 = 40,
            [Description("TL Code 39")]
            TLCode39 = 41,
            [Description("Telepen")]
            Telepen = 42,
            /// <summary>
            /// The identifier and its Description differ, so code that reads the attribute shows
            /// GS1-128 while ToString gives UCCEAN128.
            /// </summary>
            [Description("GS1-128")]
            UCCEAN128 = 43,
            [Description("UPC-E")]
            UPCE = 44,
            [Description("EAN-8")]
            EAN8 = 45,
            /// <summary>
            /// This is the highest value, and the codes run without gaps from 0, so the enum has 47
            /// members.
            /// </summary>
            [Description("USPS4CB")]
            USPS4CB = 46,
        }
    }
}
