/*
 * Defines shared option enums and the property model that layouts and prompts use. Each
 * ITPropertyType<T> holds a default, a design value and a running value for one named setting,
 * plus an optional script. Loading through ArchiverLoad fills the design and running values.
 * SaveProperty writes them back through ArchiverSave, choosing a WriteValue overload from the
 * runtime type of T. At run time EvaluateProperty either copies DesignValue into RunningValue or
 * runs the script through ITProgramCore.ClientExecutePropertyScript and converts the returned text
 * into T. The text-based getters and setters pass enums, ints and bools as integers.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Drawing;

using NorsaTec;
using NorsaTec.ITHardwareBase;
using EvneNex.Archiver;
using EvneNex.Prompts;
using EvneNex.ValidationFiles;

namespace EvneNex
{
    /// <summary>
    /// Groups the option enums. Enum properties are saved as their integer values (see
    /// SaveProperty), so renumbering an existing member changes how previously saved files load.
    /// </summary>
    public class ITGlobalEnums
    {
        public enum AspectRatio
        {
            Square = 0,
            Portrait = 1,
            Landscape = 2
        }

        public enum BackgroundImageOption
        {
            Stretched = 0,
            Centered = 1,
            Tiled = 2
        }

        /// <summary>
        /// The Description attribute on each member holds display text; the number is what is
        /// stored.
        /// </summary>
        public enum DatabaseFieldEscapes
        {
            [System.ComponentModel.Description("Nothing")]
            Nothing = -1,
            [System.ComponentModel.Description("Double-Quote (ANSI): \"Field\"")]
            DoubleQuote = 0,
            [System.ComponentModel.Description("Square Bracket (MSSQL): [Field]")]
            SquareBracket = 1,
            [System.ComponentModel.Description("Back Tick (MySQL): `Field`")]
            BackTick = 2
        }

        public enum DownloadType
        {
            TextFile = 0,
            Database = 3
        };

        /// <summary>
        /// Each member's value is the delimiter's character code, so casting to char gives the
        /// delimiter itself, e.g. (char)FieldDelimiters.Pipe is '|'; Other is 0, which matches none
        /// of the listed characters.
        /// </summary>
        public enum FieldDelimiters
        {
            [System.ComponentModel.Description("Comma")]
            Comma = ',',
            [System.ComponentModel.Description("Semicolor")]
            Semicolon = ';',
            [System.ComponentModel.Description("Tab")]
            Tab = '\t',
            [System.ComponentModel.Description("Space")]
            Space = ' ',
            [System.ComponentModel.Description("Pipe")]
            Pipe = '|',
            [System.ComponentModel.Description("Other")]
            Other = 0,
        }

        public enum ForceScreenOrientations
        {
            Default = 0,
            Portrait = 1,
            Landscape = 2
        }

        /// <summary>
        /// Unspecified is a layout's "not set": the program's mode applies.
        /// </summary>
        public enum FullScreenMode
        {
            Unspecified = -1,
            Normal = 0,
            DisabledBars = 1,
            CaptionOnly = 2,
            Fullscreen = 3,
        }

		public enum OmniDownloadMode
		{
			[System.ComponentModel.Description("Manual")]
			Manual = 0,
			[System.ComponentModel.Description("Hybrid Quiet")]
			HybridQuiet = 1,
			[System.ComponentModel.Description("Hybrid Retry")]
			HybridRetry = 2,
			[System.ComponentModel.Description("RF")]
			RF = 3
		}

		public enum OmniFunctionFailureMode
		{
			[System.ComponentModel.Description("Fail Quiet")]
			FailQuiet = 0,
			[System.ComponentModel.Description("Notify")]
			Notify = 1
		}

		/// <summary>
		/// Values are character codes ('S' is 83, 'M' is 77). EvaluatePropertyIfScriptOnly turns a
		/// script result that starts with a letter into that letter's code, so a script returning
		/// "M" selects MultiPrompt.
		/// </summary>
		public enum PromptType
        {
            SinglePrompt = 'S',
            MultiPrompt = 'M'
        };

        /// <summary>
        /// Unknown is -1, outside the 0 to 4 range of the listed languages.
        /// </summary>
        public enum ScriptLanguage
        {
            [System.ComponentModel.Description("Unknown")]
            Unknown = -1,
            [System.ComponentModel.Description("PriroVo")]
            DRAVEVEXScriptLanguage = 0,
            [System.ComponentModel.Description("VBScript")]
            VBScript = 1,
            [System.ComponentModel.Description("C#")]
            CSharp = 2,
            [System.ComponentModel.Description("VB.Net")]
            VBDotNet = 3,
            [System.ComponentModel.Description("Javascript")]
            JavaScript = 4
        }

        public enum TextFileFormat
        {
            [System.ComponentModel.Description("Fixed Width")]
            FixedWidthText = 0,
            [System.ComponentModel.Description("Delimited without Header")]
            CommaDelimitedNoHeader = 1,
            [System.ComponentModel.Description("Delimited with Header")]
            CommaDelimitedWithHeader = 2,
        }

        /// <summary>
        /// As with FieldDelimiters, members hold the quote character's code; None is -1 so it
        /// cannot collide with any character code, and Other is 0.
        /// </summary>
        public enum TextQualifiers
        {
            [System.ComponentModel.Description("Double Quote")]
            DoubleQuote = '"',
            [System.ComponentModel.Description("Single Quote")]
            SingleQuote = '\'',
            [System.ComponentModel.Description("Other")]
            Other = 0,
            [System.ComponentModel.Description("None")]
            None = -1,
        }

        /// <summary>
        /// Each Description spells out the digit layout of its format.
        /// </summary>
        public enum TimestampFormats
        {
            [System.ComponentModel.Description("YYYYMMDDHHMMSS")]
            Timestamp = 0,
            [System.ComponentModel.Description("YYYY/MM/DD HH:MM:SS")]
            YMDHMS = 1,
            [System.ComponentModel.Description("MM/DD/YYYY HH:MM:SS")]
            MDYHMS = 2,
            [System.ComponentModel.Description("DD/MM/YYYY HH:MM:SS")]
            DMYHMS = 3,
            [System.ComponentModel.Description("YYYYMMDDHHMMSSMMM")]
            TimestampMilliseconds = 4
        }
    }

    /// <summary>
    /// Non-generic base that lets properties of different value types be held and handled together.
    /// It carries the name, script, parent and optional text accessor delegates, while value
    /// storage and conversion live in ITPropertyType&lt;T&gt;. Its virtual save, load and
    /// design-value members do nothing, or return false or an empty string, until a subclass
    /// overrides them.
    /// </summary>
    public abstract class ITProperty
    {
        public delegate bool GetPropertyDelegate(ref string strResult);
        public delegate bool SetPropertyDelegate(string Value);
        /// <summary>
        /// Optional callbacks through which GetStringValue and SetStringValue read and write the
        /// value as text; in this file only the five-argument ITPropertyType constructor assigns
        /// them.
        /// </summary>
        protected GetPropertyDelegate _delGetProperty = null;
        protected SetPropertyDelegate _delSetProperty = null;
        protected string _PropertyName = null;
        /// <summary>
        /// A null or empty script means the property has no script; HasScript, EvaluateProperty and
        /// DoesScriptContainText all test it that way.
        /// </summary>
        protected string _PropertyScript = null;
        /// <summary>
        /// Owner object, typed as object so any container can own properties; copy constructors and
        /// SetParent replace it.
        /// </summary>
        protected object _Parent = null;

        /// <summary>
        /// Kept by reference; the ITPropertyType copy constructor does not carry it over.
        /// </summary>
        List<string> _listArgs = null;

        #region Properties
        public string PropertyName
        {
            get { return _PropertyName; }
            set { _PropertyName = value; }
        }

        public string PropertyScript
        {
            get { return _PropertyScript; }
            set { _PropertyScript = value; }
        }

        public object Parent
        {
            get { return _Parent; }
            set { _Parent = value; }
        }
        #endregion

        #region Internal Methods
        /// <summary>
        /// Persistence hooks; the base versions do nothing, so a subclass that does not override
        /// them is neither written nor read.
        /// </summary>
        internal virtual void SaveProperty(EvneNex.Archiver.ArchiverSave save, string sFileName) { }

        internal virtual void SaveProperty(EvneNex.Archiver.ArchiverSave save) { }

        internal virtual void LoadProperty(EvneNex.Archiver.ArchiverLoad load) { }
        #endregion

        #region Public Methods

        /// <summary>
        /// Returns false and leaves strResult untouched when no getter delegate was supplied;
        /// otherwise returns whatever the delegate returns.
        /// </summary>
        public virtual bool GetStringValue(ref string strResult)
        {
            bool bRetVal = false;
            if (_delGetProperty != null)
            {
                bRetVal = _delGetProperty(ref strResult);
            }
            return bRetVal;
        }

        /// <summary>
        /// Returns false without storing anything when no setter delegate was supplied.
        /// </summary>
        public virtual bool SetStringValue(string strValue)
        {
            bool bRetVal = false;
            if (_delSetProperty != null)
            {
                bRetVal = _delSetProperty(strValue);
            }
            return bRetVal;
        }

        /// <summary>
        /// Placeholder in the base: the value is ignored. ITPropertyType overrides it with a typed
        /// cast.
        /// </summary>
        public virtual void SetDesignValue(object NewValue) { }

        public virtual bool GetDesignValue(ref string strResult)
        {
            return false;
        }

        public virtual string GetDesignValueToString()
        {
            return "";
        }

        /// <summary>
        /// ITPropertyType does not override this, so it reports false unless a further subclass
        /// does.
        /// </summary>
        public virtual bool ChangedFromDefault()
        {
            return false;
        }

        /// <summary>
        /// Searches every line of the property script for a certain string and returns the lines it found the string on.
        /// </summary>
        public bool DoesScriptContainText(string strSearchTextUppercase, out int[] laLines)
        {
            bool bRetVal = false;
            // laLines stays null when the script is empty or nothing matches, so callers must
            // check the return value before using it.
            laLines = null;
            if ((_PropertyScript != null) && (_PropertyScript.Length > 0))
            {
                // The search text must already be uppercase, since only the script lines are
                // uppercased before Contains. Lines are split on '\r' alone, so with CRLF endings
                // each later line keeps a leading '\n', which does not affect matching. Example:
                // the script "a\r\nfoo\r\nFOO" searched for "FOO" yields lines {2, 3}.
                string[] saScriptLines = _PropertyScript.Split('\r');
                if (saScriptLines.Length > 0)
                {
                    List<int> listLines = new List<int>();
                    for (int iLine = 0; iLine < saScriptLines.Length; ++iLine)
                    {
                        if (saScriptLines[iLine].ToUpper().Contains(strSearchTextUppercase))
                        {
                            listLines.Add(iLine + 1); // Zero-Base to One-Base
                            bRetVal = true;
                        }
                    }

                    if (listLines.Count > 0)
                    {
                        laLines = listLines.ToArray();
                    }
                }
            }
            return bRetVal;
        }

        /// <summary>
        /// No-op in the base; ITPropertyType copies DesignValue into RunningValue.
        /// </summary>
        public virtual void SetRunningValueToDesignValue() { }

        /// <summary>
        /// Returns the stored list itself, so changes the caller makes affect this property. When
        /// none was set, it returns a new empty list each time and does not keep it.
        /// </summary>
        public List<string> GetArgumentList()
        {
            if (_listArgs != null)
            {
                return _listArgs;
            }
            else
            {
                return new List<string>();
            }
        }

        /// <summary>
        /// Stores the reference as given; passing null makes GetArgumentList fall back to a fresh
        /// empty list.
        /// </summary>
        public void SetArgumentList(List<string> list)
        {
            _listArgs = list;
        }

        #endregion
    }

    /// <summary>
    /// Typed property with three values: the default, the DesignValue edited at design time and the
    /// RunningValue used while the program runs. Most methods branch on typeof(T) at run time:
    /// enums and int, Color, Size, Rectangle, bool, double, and a catch-all that casts text to T
    /// and so only works when T is string or object.
    /// </summary>
    public class ITPropertyType<T> : ITProperty
    {
        /// <summary>
        /// Changes only through the constructors and OverrideDefaultValue; LoadProperty does not
        /// restore it, so after a load it is whatever the constructor set.
        /// </summary>
        protected T _DefaultValue;
        public T DesignValue; //Value set in the PromptComposer or ITData Editor
        public T RunningValue; //Live value while running the program

        public T DefaultValue
        {
            get { return _DefaultValue; }
        }

        #region Constructors
        /// <summary>
        /// string.Intern makes equal property names share one string instance and throws
        /// ArgumentNullException for a null name, so a name is required. All three values start at
        /// the default.
        /// </summary>
        public ITPropertyType(string sPropertyName, T tDefaultValue, object Parent)
            : base()
        {
            _Parent = Parent;
            _PropertyName = string.Intern(sPropertyName);
            _DefaultValue = tDefaultValue;
            DesignValue = tDefaultValue;
            RunningValue = tDefaultValue;
        }

        public ITPropertyType(string sPropertyName, T tDefaultValue)
            : this(sPropertyName, tDefaultValue, null)
        {
        }

        /// <summary>
        /// Same as the three-argument constructor, but also wires the text accessor delegates used
        /// by GetStringValue and SetStringValue.
        /// </summary>
        public ITPropertyType(string sPropertyName, T tDefaultValue, object Parent, GetPropertyDelegate GetProp, SetPropertyDelegate SetProp)
            : this(sPropertyName, tDefaultValue, Parent)
        {
            _delGetProperty = GetProp;
            _delSetProperty = SetProp;
        }

        public ITPropertyType(ITPropertyType<T> old)
            : this(old, null)
        {
        }

        /// <summary>
        /// Copies name, default, design value and script from old. RunningValue is taken from
        /// old.DesignValue, not old.RunningValue, so a copy starts in its design state. Delegates
        /// and the argument list are not carried over, and the parent comes from NewParent, which
        /// is null for the one-argument overload.
        /// </summary>
        public ITPropertyType(ITPropertyType<T> old, object NewParent)
            : base()
        {
            _Parent = NewParent;
            _PropertyName = string.Intern(old._PropertyName);
            _DefaultValue = old._DefaultValue;
            DesignValue = old.DesignValue;
            RunningValue = old.DesignValue;
            _PropertyScript = old._PropertyScript;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// An object of the wrong type makes the cast throw InvalidCastException, and a null for a
        /// value-type T throws NullReferenceException. The exception is logged and DesignValue
        /// keeps its previous value.
        /// </summary>
        public override void SetDesignValue(object NewValue)
        {
            try
            {
                DesignValue = (T)NewValue;
            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }
        }

        internal override void SaveProperty(ArchiverSave save)
        {
            // Delegates to the two-argument overload with an empty file name.
            SaveProperty(save, "");
        }

        internal override void SaveProperty(ArchiverSave save, string sFileName)
        {
            // Picks a WriteValue overload from T. Enums are written as Int32, e.g.
            // BackgroundImageOption.Tiled as 2, and Color, Size and Rectangle have their own
            // overloads. int, bool, double and string fall to the later branches and are written
            // with ToString, so the values must be non-null there. In project mode the checks for
            // SQLQuery and the listed names come before the general case, so those properties
            // never reach the last branch.
            if (typeof(T).BaseType == typeof(System.Enum))
            {
                save.WriteValue(_PropertyName, Convert.ToInt32(DesignValue), Convert.ToInt32(_DefaultValue), Convert.ToInt32(RunningValue), _PropertyScript, sFileName);
            }
            else if (typeof(T) == typeof(System.Drawing.Color))
            {
                save.WriteValue(_PropertyName, (System.Drawing.Color)((object)DesignValue), (System.Drawing.Color)((object)_DefaultValue), (System.Drawing.Color)((object)RunningValue), _PropertyScript, sFileName);
            }
            else if (typeof(T) == typeof(System.Drawing.Size))
            {
                save.WriteValue(_PropertyName, (System.Drawing.Size)((object)DesignValue), (System.Drawing.Size)((object)_DefaultValue), (System.Drawing.Size)((object)RunningValue), _PropertyScript, sFileName);
            }
            else if (typeof(T) == typeof(System.Drawing.Rectangle))
            {
                save.WriteValue(_PropertyName, (System.Drawing.Rectangle)((object)DesignValue), (System.Drawing.Rectangle)((object)_DefaultValue), (System.Drawing.Rectangle)((object)RunningValue), _PropertyScript, sFileName);
            }
            else if (save.ProjectMode && _PropertyName == "SQLQuery")
            {
                // Save SQL Query data to a files without removing CRLFs or pipes
                save.WriteValue(_PropertyName, "", _DefaultValue.ToString(), RunningValue.ToString(), DesignValue.ToString(), sFileName, @"sql");
            }
            else if (save.ProjectMode && new string[]
            {
                "DesignerVersion",
                "ITBLastSaveDT",
                "LastSavePath",
                "LicenseString",
                "LastSimulatorLayout"
            }.Contains(_PropertyName))
            {
                // Save info to a properties file
                save.WriteValue(_PropertyName, "", _DefaultValue.ToString(), RunningValue.ToString(), DesignValue.ToString(), sFileName, @"prop");
            }
            else if  (!save.Compress || (_PropertyName != "LastSimulatorLayout")) 
            {
                // Don't save LastSimulatorLayout property value in DT42 format
                save.WriteValue(_PropertyName, DesignValue.ToString(), _DefaultValue.ToString(), RunningValue.ToString(), _PropertyScript, sFileName);
            }
        }

        internal override void LoadProperty(ArchiverLoad load)
        {
            // Mirrors SaveProperty. Each typed branch reads the design value, running value and
            // script through the matching GetAttributeValue overload and casts them back to T. A
            // null script from the reader leaves the current _PropertyScript in place. int shares
            // the enum branch here and is read through the integer overload.
            if (typeof(T).BaseType == typeof(System.Enum) ||
                (typeof(T) == typeof(int)))
            {
                int iDesignValue = 0;
                string sScript = "";
                int iRunningValue = 0;

                load.GetAttributeValue(out iDesignValue, out iRunningValue, out sScript);
                // Unboxing the int straight into T works for the enums here because their
                // underlying type is int.
                DesignValue = (T)((object)iDesignValue);
                if (sScript != null)
                {
                    _PropertyScript = sScript;
                }
                RunningValue = (T)((object)iRunningValue);
            }
            else if (typeof(T) == typeof(System.Drawing.Color))
            {
                // These locals shadow the DesignValue and RunningValue fields inside this branch,
                // which is why the assignments below use this. The same pattern repeats in the
                // Size, Rectangle, bool and double branches.
                System.Drawing.Color DesignValue = System.Drawing.Color.Black;
                string sScript = "";
                System.Drawing.Color RunningValue = System.Drawing.Color.Black;

                load.GetAttributeValue(out DesignValue, out RunningValue, out sScript);
                this.DesignValue = (T)((object)DesignValue);
                if (sScript != null)
                {
                    _PropertyScript = sScript;
                }
                this.RunningValue = (T)((object)RunningValue);
            }
            else if (typeof(T) == typeof(System.Drawing.Size))
            {
                System.Drawing.Size DesignValue = new System.Drawing.Size();
                string sScript = "";
                System.Drawing.Size RunningValue = new System.Drawing.Size();

                load.GetAttributeValue(out DesignValue, out RunningValue, out sScript);
                this.DesignValue = (T)((object)DesignValue);
                if (sScript != null)
                {
                    _PropertyScript = sScript;
                }
                this.RunningValue = (T)((object)RunningValue);
            }
            else if (typeof(T) == typeof(System.Drawing.Rectangle))
            {
                System.Drawing.Rectangle DesignValue = new System.Drawing.Rectangle();
                string sScript = "";
                System.Drawing.Rectangle RunningValue = new System.Drawing.Rectangle();

                load.GetAttributeValue(out DesignValue, out RunningValue, out sScript);
                this.DesignValue = (T)((object)DesignValue);
                if (sScript != null)
                {
                    _PropertyScript = sScript;
                }
                this.RunningValue = (T)((object)RunningValue);
            }
            else if (typeof(T) == typeof(bool))
            {
                bool DesignValue = false;
                string sScript = "";
                bool RunningValue = false;

                load.GetAttributeValue(out DesignValue, out RunningValue, out sScript);
                this.DesignValue = (T)((object)DesignValue);
                if (sScript != null)
                {
                    _PropertyScript = sScript;
                }
                this.RunningValue = (T)((object)RunningValue);
            }
            else if (typeof(T) == typeof(double))
            {
                double DesignValue = 0.0;
                string sScript = "";
                double RunningValue = 0.0;

                load.GetAttributeValue(out DesignValue, out RunningValue, out sScript);
                this.DesignValue = (T)((object)DesignValue);
                if (sScript != null)
                {
                    _PropertyScript = sScript;
                }
                this.RunningValue = (T)((object)RunningValue);
            }
            else
            {
                // Catch-all branch; the casts to T below only succeed when T is string or object.
                string sDesignValue = "";
                string sScript = "";
                string sRunningValue = "";

                load.GetAttributeValue(out sDesignValue, out sRunningValue, out sScript);
                // In project mode these names were saved with their value in the script slot (see
                // SaveProperty). The text read as script therefore becomes the design value, and
                // sScript is nulled so _PropertyScript stays unchanged.
                if (load.ProjectMode && new string[]
                {
                    "DesignerVersion",
                    "ITBLastSaveDT",
                    "LastSimulatorLayout",
                    "LastSavePath",
                    "LicenseString",
                    "SQLQuery"
                }.Contains(_PropertyName))
                {
                    // Actually the '25' is the design value the '26' is the script.
                    sDesignValue = sScript;
                    sScript = null;
                }
                // Null values from the reader leave the existing design and running values
                // untouched.
                if (sDesignValue != null)
                {
                    DesignValue = (T)((object)sDesignValue);
                }
                if (sScript != null)
                {
                    _PropertyScript = sScript;
                }
                if (sRunningValue != null)
                {
                    RunningValue = (T)((object)sRunningValue);
                }
            }
        }

        /// <summary>
        /// This function evaluates the scripts assocated with the property and sets the running value
        /// </summary>
        internal void EvaluateProperty(ITProgramCore Program, ITPrompt Prompt)
        {
            // Original with no validation file reader
            EvaluateProperty(Program, Prompt, null);
        }
        internal void EvaluateProperty(ITProgramCore Program, ITPrompt Prompt, ITValidationFileReader ValFileRdr)
        {
            // With a non-empty script, the script decides RunningValue; otherwise RunningValue
            // simply takes DesignValue, so calling this after a load or edit resets the running
            // state.
            if ((PropertyScript != null) && (PropertyScript.Length > 0))
            {
                EvaluatePropertyIfScriptOnly(Program, Prompt, ValFileRdr);
            }
            else
            {
                RunningValue = DesignValue;
            }
        }

        internal void EvaluatePropertyStringTable(ITProgramCore Program, ITPrompt Prompt, string strKey)
        {
            // Without a script, a non-empty string-table entry for the current hardware language
            // overrides the design value, and an entry of length zero falls back to DesignValue.
            // Casting the text to T requires T to be string, and the lookup must return non-null
            // because Length is read from it.
            if ((PropertyScript != null) && (PropertyScript.Length > 0))
            {
                EvaluatePropertyIfScriptOnly(Program, Prompt, null);
            }
            else
            {
                string sText = Program.stringTable.GetStringTableEntryOrDefault(ITHardwareBase.GlobalHardware.CurrentLanguage, strKey);
                if (sText.Length > 0)
                {
                    RunningValue = (T)(object)sText;
                }
                else
                {
                    RunningValue = DesignValue;
                }
            }
        }

        internal bool EvaluatePropertyIfScriptOnly(ITProgramCore Program, ITPrompt Prompt)
        {
            // Original with no validation file reader
            return EvaluatePropertyIfScriptOnly(Program, Prompt, null);
        }

        internal bool EvaluatePropertyIfScriptOnly(ITProgramCore Program, ITPrompt Prompt, ITValidationFileReader ValFileRdr)
        {
            // Returns true whenever a script ran, even for Size and Rectangle, whose branches
            // leave RunningValue unchanged. The script result arrives as text and is converted to
            // T here.
            bool bRetVal = false;
            if ((PropertyScript != null) && (PropertyScript.Length > 0))
            {
                bRetVal = true;
                string strExecValue = Program.ClientExecutePropertyScript(this, Prompt, ValFileRdr);
                if (typeof(T).BaseType == typeof(System.Enum) ||
                    (typeof(T) == typeof(int)))
                {
                    int iScriptValue = 0;
                    //This looks weird but it is just a hack to allow either the value or the number to be set by program.
                    if ((strExecValue.Length > 0) && (!Char.IsDigit(strExecValue[0])) && (strExecValue[0] != '-'))
                    {
                        iScriptValue = strExecValue[0];
                    }
                    else
                    {
                        iScriptValue = GlobalHelpers.SafeInt(strExecValue);
                    }
                    RunningValue = (T)((object)iScriptValue);
                }
                else if (typeof(T) == typeof(System.Drawing.Color))
                {
                    // The script value is read as an RGB integer; FromArgb(255, ...) forces full
                    // opacity whatever alpha RGBIntToColor produced.
                    System.Drawing.Color cTempColor = GlobalHelpers.RGBIntToColor(GlobalHelpers.SafeInt(strExecValue));
                    RunningValue = (T)((object)(System.Drawing.Color.FromArgb(255, cTempColor)));
                }
                else if (typeof(T) == typeof(System.Drawing.Size))
                {
                }
                else if (typeof(T) == typeof(System.Drawing.Rectangle))
                {
                }
                else if (typeof(T) == typeof(bool))
                {
                    //This has to retrieve as an int
                    RunningValue = (T)((object)false);
                    // Any result that SafeInt reads as nonzero sets true; otherwise the value
                    // stays false.
                    if (GlobalHelpers.SafeInt(strExecValue) != 0)
                    {
                        RunningValue = (T)((object)true);
                    }
                }
                else if (typeof(T) == typeof(System.Double))
                {
                    double dScriptValue = GlobalHelpers.SafeDouble(strExecValue);
                    RunningValue = (T)((object)dScriptValue);
                }
                else
                {
                    RunningValue = (T)((object)strExecValue);
                }
            }
            return bRetVal;
        }

        public override bool GetDesignValue(ref string strResult)
        {
            // Formats DesignValue as text in the form scripts and SetRunningValue expect. Enums,
            // ints and colors become integers via SafeInt, bools become "1" or "0", and other
            // types use ToString. Size and Rectangle give an empty string, yet the method still
            // returns true.
            bool bRetVal = true;
            strResult = "";
            if ((typeof(T).BaseType == typeof(System.Enum)) || (typeof(T) == typeof(int)))
            {
                strResult = GlobalHelpers.SafeInt(DesignValue).ToString();
            }
            else if (typeof(T) == typeof(System.Drawing.Color))
            {
                strResult = GlobalHelpers.SafeInt(DesignValue).ToString();
            }
            else if (typeof(T) == typeof(System.Drawing.Size))
            {
            }
            else if (typeof(T) == typeof(System.Drawing.Rectangle))
            {
            }
            else if (typeof(T) == typeof(bool))
            {
                strResult = GlobalHelpers.SafeInt(DesignValue) != 0 ? "1" : "0";
            }
            else
            {
                strResult = ((T)((object)DesignValue)).ToString();
            }
            return bRetVal;
        }

        public override string GetDesignValueToString()
        {
            // Unlike GetDesignValue, this always uses ToString, so an enum yields its member name
            // (e.g. "Tiled") rather than its number.
            return ((T)((object)DesignValue)).ToString();
        }

        public bool GetRunningValue(ref string strResult)
        {
            // Same conversions as GetDesignValue, applied to RunningValue; Size and Rectangle
            // again give an empty string with a true result.
            bool bRetVal = true;
            strResult = "";
            if ((typeof(T).BaseType == typeof(System.Enum)) || (typeof(T) == typeof(int)))
            {
                strResult = GlobalHelpers.SafeInt(RunningValue).ToString();
            }
            else if (typeof(T) == typeof(System.Drawing.Color))
            {
                strResult = GlobalHelpers.SafeInt(RunningValue).ToString();
            }
            else if (typeof(T) == typeof(System.Drawing.Size))
            {
            }
            else if (typeof(T) == typeof(System.Drawing.Rectangle))
            {
            }
            else if (typeof(T) == typeof(bool))
            {
                strResult = GlobalHelpers.SafeInt(RunningValue) != 0 ? "1" : "0";
            }
            else
            {
                strResult = ((T)((object)RunningValue)).ToString();
            }
            return bRetVal;
        }

        public void SetRunningValue(string strValue)
        {
            // Inverse of GetRunningValue. Unlike script evaluation, enum and int text goes
            // straight through SafeInt with no character-code path, so "S" is not turned into 83
            // here. Size and Rectangle leave RunningValue unchanged.
            if ((typeof(T).BaseType == typeof(System.Enum)) || (typeof(T) == typeof(int)))
            {
                int iValue = GlobalHelpers.SafeInt(strValue);
                RunningValue = (T)((object)iValue);
            }
            else if (typeof(T) == typeof(System.Drawing.Color))
            {
                // Same RGB handling as script evaluation: the integer becomes a color with alpha
                // forced to 255.
                System.Drawing.Color cTempColor = GlobalHelpers.RGBIntToColor(GlobalHelpers.SafeInt(strValue));
                RunningValue = (T)((object)(System.Drawing.Color.FromArgb(255, cTempColor)));
            }
            else if (typeof(T) == typeof(System.Drawing.Size))
            {
            }
            else if (typeof(T) == typeof(System.Drawing.Rectangle))
            {
            }
            else if (typeof(T) == typeof(bool))
            {
                RunningValue = (T)((object)false);
                if (GlobalHelpers.SafeInt(strValue) != 0)
                {
                    RunningValue = (T)((object)true);
                }
            }
            else if (typeof(T) == typeof(System.Double))
            {
                double dValue = GlobalHelpers.SafeDouble(strValue);
                RunningValue = (T)((object)dValue);
            }
            else
            {
                RunningValue = (T)((object)strValue);
            }
        }

        internal bool HasScript()
        {
            // Uses the same null-or-empty test that decides whether EvaluateProperty runs the
            // script.
            bool bRetVal = false;
            if ((PropertyScript != null) && (PropertyScript.Length > 0))
            {
                bRetVal = true;
            }
            return bRetVal;
        }

        public void OverrideDefaultValue(T NewDefault)
        {
            // Changes only the default; DesignValue and RunningValue keep their values, and the
            // new default is what the next SaveProperty writes.
            _DefaultValue = NewDefault;
        }

        public override void SetRunningValueToDesignValue()
        {
            // Reverts the running value to the design value without running any script.
            RunningValue = DesignValue;
        }
        #endregion
    }
}
