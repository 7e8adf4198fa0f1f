/*
 * Groups shared enumerations under one class, so other code refers to them as nested types.
 * Several enums use character codes as their numeric values, and many members carry a Description
 * attribute with display text that can differ from the member name.
 */
using System;
using System.ComponentModel;

namespace EvneNex
{
    public class ITGlobalEnums
    {
        public enum PromptType
        {
            /// <summary>
            /// Values are character codes: 'S' is 83 and 'M' is 77.
            /// </summary>
            SinglePrompt = 'S',
            MultiPrompt = 'M'
        }


        // Field Delimiters ///////////////////////////////////////////////////////////////
        public enum FieldDelimiters
        {
            /// <summary>
            /// Each value is the separator's character code, so casting it to char gives the
            /// separator; Comma is 44 and Tab is 9.
            /// </summary>
            [Description("Comma")]
            Comma = ',',

            [Description("Semicolor")]
            Semicolon = ';',

            [Description("Tab")]
            Tab = '\x0009',

            [Description("Space")]
            Space = ' ',

            [Description("Pipe")]
            Pipe = '|',

            /// <summary>
            /// Other is code 0, the NUL character, rather than a printable separator.
            /// </summary>
            [Description("Other")]
            Other = '\x0000',
        }

        // Text Qualifiers ///////////////////////////////////////////////////////////////
        public enum TextQualifiers
        {
            /// <summary>
            /// Values are character codes: the double quote is 34 and the single quote is 39.
            /// </summary>
            [Description("Double Quote")]
            DoubleQuote = '\"',

            [Description("Single Quote")]
            SingleQuote = '\'',

            [Description("Other")]
            Other = '\x0000',

            /// <summary>
            /// At -1, None lies outside the char range, so it cannot clash with any character code,
            /// including Other's 0.
            /// </summary>
            [Description("None")]
            None = -1,
        }

        // Database Field Escapes ///////////////////////////////////////////////////////////////
        public enum DatabaseFieldEscapes
        {
            /// <summary>
            /// Nothing at -1 sits apart from the three quoting styles numbered 0 to 2; each
            /// Description shows how a field name looks in that style.
            /// </summary>
            [Description("Nothing")]
            Nothing = -1,

            [Description("Double-Quote (ANSI): \"Field\"")]
            DoubleQuote = 0,

            [Description("Square Bracket (MSSQL): [Field]")]
            SquareBracket = 1,

            [Description("Back Tick (MySQL): `Field`")]
            BackTick = 2,
        }

        // Background Image Options ///////////////////////////////////////////////////////
        public enum BackgroundImageOption
        {
            Stretched = 0,
            Centered = 1,
            Tiled = 2,
        }

        public enum AspectRatio
        {
            Square = 0,
            Portrait = 1,
            Landscape = 2,
        }

        public enum TextFileFormat
        {
            [Description("Fixed Width")]
            FixedWidthText = 0,
            [Description("Delimited without Header")]
            CommaDelimitedNoHeader = 1,
            [Description("Delimited with Header")]
            CommaDelimitedWithHeader = 2,
        }

        public enum TimestampFormats
        {
            [Description("YYYYMMDDHHMMSS")]
            Timestamp = 0,
            [Description("YYYY/MM/DD HH:MM:SS")]
            YMDHMS = 1,
            [Description("MM/DD/YYYY HH:MM:SS")]
            MDYHMS = 2,
            [Description("DD/MM/YYYY HH:MM:SS")]
            DMYHMS = 3,
            /// <summary>
            /// The pattern adds three millisecond digits to the 14-digit timestamp, giving 17
            /// characters.
            /// </summary>
            [Description("YYYYMMDDHHMMSSMMM")]
            TimestampMilliseconds = 4,
        }

        public enum DownloadType
        {
            /// <summary>
            /// The values are 0 and 3, not consecutive, so a stored number cannot be treated as a
            /// position in the member list.
            /// </summary>
            TextFile = 0,
            Database = 3,
        }

        public enum OmniDownloadMode
        {
            [Description("Manual")]
            Manual = 0,
            [Description("Hybrid Quiet")]
            HybridQuiet = 1,
            [Description("Hybrid Retry")]
            HybridRetry = 2,
            [Description("RF")]
            RF = 3,
        }

        public enum OmniFunctionFailureMode
        {
            [Description("Fail Quiet")]
            FailQuiet = 0,
            [Description("Notify")]
            Notify = 1,
        }

        public enum ScriptLanguage
        {
            /// <summary>
            /// The Description holds the display name, which differs from the member identifier.
            /// </summary>
            [Description("PriroVo")]
            ITSNScriptLanguage = 0,
            [Description("VBScript")]
            VBScript = 1,
            [Description("C#")]
            CSharp = 2,
            [Description("VB.Net")]
            VBDotNet = 3,
            [Description("Javascript")]
            JavaScript = 4,
        }

        public enum ForceScreenOrientations
        {
            Default = 0,
            Portrait = 1,
            Landscape = 2,
        }
        public enum FullScreenMode
        {
            Normal = 0,
            DisabledBars = 1,
            CaptionOnly = 2,
            Fullscreen = 3,
        }
    }
}
