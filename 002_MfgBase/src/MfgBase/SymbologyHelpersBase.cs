//
// Provides a unified way of defining and accessing each of the symbologies.
//

namespace MfgBase
{
    /// <summary>
    /// Contains only the Symbologies enum, so it serves as a shared place to name symbologies for
    /// scanners and settings.
    /// </summary>
    public class SymbologyHelpersBase
    {
        /// <summary>
        /// Any is set to 0, and every later member is one more than the member before it in
        /// declaration order, so Code39 is 1, Code128 is 3 and USPS4CB is 46, giving 47 members.
        /// Inserting or reordering a member shifts the numbers of all members after it. Because Any
        /// is 0, a Symbologies field that is never assigned reads as Any. The Description tags
        /// resolve to the DescriptionAttribute class declared in the global namespace, since this
        /// file imports no other namespace.
        /// </summary>
        public enum Symbologies
        {
            [Description("Any")]
            Any = 0,
            [Description("Code 39")]
            Code39,
            [Description("I 2of5")]
            I25,
            [Description("Code 128")]
            Code128,
            [Description("UPC-A")]
            UPCA,
            [Description("Code 11")]
            Code11,
            [Description("Code 93")]
            Code93,
            [Description("IATA 2of5")]
            IATA25,
            [Description("Codabar")]
            Codabar,
            [Description("MSI Plessy")]
            MSIPlessey,
            [Description("Codablock")]
            Codablock,
            [Description("Code 49")]
            Code49,
            [Description("ECC/UCC")]
            ECCUCC,
            [Description("EAN-13")]
            EAN13,
            [Description("ISBT")]
            ISBT,
            [Description("MSI")]
            MSI,
            [Description("Planet")]
            Planet,
            [Description("Plessey")]
            Plessey,
            [Description("QR Code")]
            QR,
            [Description("RSS")]
            RSS,
            [Description("Aztec")]
            Aztec,
            [Description("DataMatrix")]
            DataMatrix,
            [Description("Maxicode")]
            Maxicode,
            [Description("Micro PDF-417")]
            MicroPDF417,
            [Description("PDF-417")]
            PDF417,
            [Description("OCR")]
            OCR,
            [Description("Postnet")]
            Postnet,
            [Description("Japanese Postal")]
            JapanesePostal,
            [Description("Dutch Postal")]
            DutchPostal,
            [Description("Canadian Postal")]
            CanadianPostal,
            [Description("British Postal")]
            BritishPostal,
            [Description("Australian Postal")]
            AustralianPostal,
            [Description("Trioptic")]
            Trioptic,
            [Description("China Postal")]
            ChinaPostal,
            [Description("Code 16K")]
            Code16K,
            [Description("Code 32")]
            Code32,
            [Description("Coupon Code")]
            CouponCode,
            [Description("Korea Postal")]
            KoreaPostal,
            [Description("Matrix 2of5")]
            Matrix25,
            [Description("Posicode")]
            Posicode,
            [Description("Straight 2of5")]
            Strt25,
            [Description("TL Code 39")]
            TLCode39,
            [Description("Telepen")]
            Telepen,
            /// <summary>
            /// The Description label GS1-128 differs from the member name UCCEAN128, so code that
            /// shows the label and code that uses the name see different text for the same value.
            /// </summary>
            [Description("GS1-128")]
            UCCEAN128,
            /// <summary>
            /// UPCE is 44 while UPCA is 4, so numeric order does not keep related symbologies
            /// together.
            /// </summary>
            [Description("UPC-E")]
            UPCE,
            [Description("EAN-8")]
            EAN8,
            [Description("USPS4CB")]
            USPS4CB
        }
    }
}
