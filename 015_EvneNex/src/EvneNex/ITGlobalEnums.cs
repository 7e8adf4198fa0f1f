/*
 * Defines the shared option sets for download modes, database field quoting, text file layout,
 * delimiters, timestamps, script languages and screen display, all nested inside ITGlobalEnums, so
 * they are referenced as ITGlobalEnums.Name. Most members carry a Description attribute with
 * human-readable text, while a few sets, such as ForceScreenOrientations, have plain members only.
 * Several sets store character codes as their underlying integer values.
 */
using System;
using System.ComponentModel;

namespace EvneNex
{
    public class ITGlobalEnums
    {
        public enum OmniDownloadMode
        {
            /// <summary>
            /// Members after Manual take the next implicit values, so HybridQuiet is 1, HybridRetry
            /// 2 and RF 3.
            /// </summary>
            [Description("Manual")] Manual = 0,
            [Description("Hybrid Quiet")] HybridQuiet,
            [Description("Hybrid Retry")] HybridRetry,
            [Description("RF")] RF
        }
        
        public enum OmniFunctionFailureMode
        {
            [Description("Fail Quiet")] FailQuiet = 0,
            [Description("Notify")] Notify
        }

        public enum DatabaseFieldEscapes
        {
          /// <summary>
          /// Nothing sits below DoubleQuote's zero, so SquareBracket and BackTick continue
          /// implicitly as 1 and 2, and the description text shows the quoting each one produces.
          /// </summary>
          [Description("Nothing")] Nothing = -1,
          [Description("Double-Quote (ANSI): \"Field\"")] DoubleQuote = 0,
          [Description("Square Bracket (MSSQL): [Field]")] SquareBracket,
          [Description("Back Tick (MySQL): `Field`")] BackTick
        }

        public enum ForceScreenOrientations
        {
          Default = 0,
          Portrait = 1,
          Landscape = 2
        }
    
    public enum ScriptLanguage
    {
        [Description("PriroVo")] ITSNScriptLanguage = 0,
        [Description("VBScript")] VBScript = 1,
        [Description("C#")] CSharp = 2,
        [Description("VB.Net")] VBDotNet = 3,
        [Description("Javascript")] JavaScript = 4,
    }
        
    public enum TextFileFormat
    {
        [Description("Fixed Width")] FixedWidthText = 0,
        [Description("Delimited without Header")] CommaDelimitedNoHeader = 1,
        [Description("Delimited with Header")] CommaDelimitedWithHeader = 2
    }


    public enum FieldDelimiters
    {
      /// <summary>
      /// Each value is the delimiter character's own code, so casting a member to char gives the
      /// separator, for example (char)Tab is the tab character.
      /// </summary>
      [Description("Comma")] Comma = ',',
      [Description("Semicolor")] Semicolon = ';',
      [Description("Tab")] Tab = '\x009',
      [Description("Space")] Space = ' ',
      [Description("Pipe")] Pipe = '|',
      [Description("Other")] Other = '\x000'
    }

    public enum TextQualifiers
    {
      /// <summary>
      /// Like FieldDelimiters, values are the qualifier characters' codes, apart from None, which
      /// is -1.
      /// </summary>
      [Description("Double Quote")] DoubleQuote = '\"',
	    [Description("Single Quote")] SingleQuote = '\'',
      [Description("Other")] Other = '\x000',
      [Description("None")] None = -1
    }

    public enum DownloadType
    {
      TextFile = 0,
      Database = 3
    }

    public enum TimestampFormats
    {
      /// <summary>
      /// The descriptions spell out each pattern, for example YMDHMS shows as YYYY/MM/DD HH:MM:SS.
      /// </summary>
      [Description("YYYYMMDDHHMMSS")] Timestamp = 0,
      [Description("YYYY/MM/DD HH:MM:SS")] YMDHMS,
      [Description("MM/DD/YYYY HH:MM:SS")] MDYHMS,
      [Description("DD/MM/YYYY HH:MM:SS")] DMYHMS,
      [Description("YYYYMMDDHHMMSSMMM")] TimestampMilliseconds
    }

    public enum PromptType
    {
      /// <summary>
      /// Values are character codes, so (char)SinglePrompt is 'S'.
      /// </summary>
      SinglePrompt = 'S',
      MultiPrompt = 'M'
    }

    public enum BackgroundImageOption
    {
      Stretched = 0,
      Centered = 1,
      Tiled = 2
    }

    public enum FullScreenMode
    {
      Normal = 0,
      DisabledBars = 1,
      CaptionOnly = 2,
      Fullscreen = 3
    }

    public enum AspectRatio
    {
      Square = 0,
      Portrait = 1,
      Landscape = 2
    }
  }
}
