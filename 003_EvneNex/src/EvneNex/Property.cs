/*
 * Holds named, typed settings with three values each: a default, a design value read from an
 * archive or set directly, and a running value worked out at run time. A property is loaded from
 * an archive, and then EvaluateProperty sets the running value either from its script's result or
 * from the design value; outside code can also read or write it through string delegates. The
 * generic class converts between T and strings by checking T at run time. Enums and int go through
 * ints, Color through an RGB int, bool through nonzero ints and double through a parsed double.
 * Any other T is cast from string, so that branch needs T to be string. Size and Rectangle are
 * loaded but are not converted to or from strings.
 */
using System;
using System.Drawing;
using System.Linq;

using EvneNex.Prompts;
using EvneNex.Archiver;
using NorsaTec;
using EvneNex.ValidationFiles;
using NorsaTec.ITHardwareBase;

namespace EvneNex
{
    /// <summary>
    /// The base for every property: a name, script text, a parent object, and optional get and set
    /// delegates for string access. The virtual members here do nothing or return false, so a
    /// subclass has to override them to load, save or expose design values.
    /// </summary>
    public abstract class ITProperty
    {
        public delegate bool GetPropertyDelegate(ref string strResult);
        public delegate bool SetPropertyDelegate(string Value);

        /// <summary>
        /// These stay null unless the delegate constructor of ITPropertyType supplies them, and the
        /// copy constructor does not carry them over.
        /// </summary>
        protected GetPropertyDelegate _delGetProperty;
        protected SetPropertyDelegate _delSetProperty;

        protected string _PropertyName;
        public string PropertyName
        {
            get { return _PropertyName; }
            set { _PropertyName = value; }
        }

        protected string _PropertyScript;
        public string PropertyScript
        {
            get { return _PropertyScript; }
            set { _PropertyScript = value; }
        }

        protected object _Parent;
        public object Parent
        {
            get { return _Parent; }
            set { _Parent = value; }
        }

        internal virtual void SaveProperty(ArchiverSave save, string sFileName){}

        internal virtual void SaveProperty(EvneNex.Archiver.ArchiverSave save) { }

        internal virtual void LoadProperty(ArchiverLoad load) { }

        public virtual bool GetStringValue(ref string strResult)
        {
            // This base gets called when external people like ITS4Sys ou
            // Custom DLLs want to get the current value
            // (for external target media).
            bool res = false;
            // With no delegate the result stays false and strResult is left unchanged.
            if(_delGetProperty != null)
                res = _delGetProperty(ref strResult);
            return res;
        }

        public virtual bool SetStringValue(string strValue)
        {
            bool res = false;
            // Returns false when no setter delegate was given; otherwise returns whatever the
            // delegate reports.
            if(_delSetProperty != null)
                res = _delSetProperty(strValue);
            return res;
        }

        public virtual void SetDesignValue(object NewValue) { }
        public virtual bool GetDesignValue(ref string strResult) { return false; }
        public virtual string GetDesignValueToString() { return ""; }

        public virtual bool ChangedFromDefault()
        {
            // Return true if the Design value has changed from the Default
            // Always returns false unless there are needs
            return false;
        }
    }

    public class ITPropertyType<T> : ITProperty
    {
        // Data Members
        protected T _DefaultValue;
        public T DefaultValue
        {
            get { return _DefaultValue; }
        }
        /// <summary>
        /// Design and running values are public fields, so code can write them directly, bypassing
        /// SetDesignValue and SetRunningValue and their conversions.
        /// </summary>
        public T DesignValue;
        public T RunningValue;

        public ITPropertyType(string sPropertyName, T tDefaultValue, object Parent)
        {
            _Parent = Parent;
            // Interning lets many instances with the same name share one string object.
            _PropertyName = String.Intern(sPropertyName);
            _DefaultValue = tDefaultValue;
            DesignValue = tDefaultValue;
            RunningValue = tDefaultValue;
        }

        public ITPropertyType(string sPropertyName, T tDefaultValue, object Parent, GetPropertyDelegate GetProp, SetPropertyDelegate SetProp)
            : this(sPropertyName, tDefaultValue, Parent)
        {
            _delGetProperty = GetProp;
            _delSetProperty = SetProp;
        }

        /// <summary>
        /// The copy takes the name, default, design value and script from old, but not its
        /// delegates, so GetStringValue and SetStringValue return false on it.
        /// </summary>
        public ITPropertyType(ITPropertyType<T> old, object NewParent)
        {
            _Parent = NewParent;
            _PropertyName = String.Intern(old._PropertyName);
            _DefaultValue = old._DefaultValue;
            DesignValue = old.DesignValue;
            RunningValue = old.DesignValue; // The running value is reset at run time, so the design value is ok
            _PropertyScript = old._PropertyScript;
        }

        /// <summary>
        /// The cast checks the type but does not convert: a boxed long given to an int property
        /// throws, the exception is logged, and DesignValue keeps its old value.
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
        #region SaveLoad
        internal override void SaveProperty(ArchiverSave save)
        {
            SaveProperty(save, "");
        }

        internal override void SaveProperty(ArchiverSave save, string sFileName)
        {
        }

        internal override void LoadProperty(ArchiverLoad load)
        {
            // Every enum has System.Enum as its BaseType, so this branch catches all enums as well
            // as int, and the int read from the archive is unboxed straight to T.
            if ((typeof(T).BaseType == typeof(Enum)) || (typeof(T) == typeof(int)))
            {
                int intDesign = 0;
                string sScript = "";
                int nRuning = 0;
                load.GetAttributeValue(out intDesign, out nRuning, out sScript);
                this.DesignValue = (T)((object)intDesign);
                // A null script leaves the current script in place, but this branch always assigns
                // the design and running values.
                if (sScript != null)
                    this.PropertyScript = sScript;
                this.RunningValue = (T)((object)nRuning);
                return;
            }
            else if (typeof(T) == typeof(Color))
            {
                Color intDesign = Color.Black;
                string sScript = "";
                Color nRuning = Color.Black;
                load.GetAttributeValue(out intDesign, out nRuning, out sScript);
                this.DesignValue = (T)((object)intDesign);
                if (sScript != null)
                    this.PropertyScript = sScript;
                this.RunningValue = (T)((object)nRuning);
                return;
            }
            else if (typeof(T) == typeof(Size))
            {
                Size intDesign = new Size();
                string sScript = "";
                Size nRuning = new Size();
                load.GetAttributeValue(out intDesign, out nRuning, out sScript);
                this.DesignValue = (T)((object)intDesign);
                if (sScript != null)
                    this.PropertyScript = sScript;
                this.RunningValue = (T)((object)nRuning);
                return;
            }
            else if (typeof(T) == typeof(Rectangle))
            {
                Rectangle intDesign = new Rectangle();
                string sScript = "";
                Rectangle nRuning = new Rectangle();
                load.GetAttributeValue(out intDesign, out nRuning, out sScript);
                this.DesignValue = (T)((object)intDesign);
                if (sScript != null)
                    this.PropertyScript = sScript;
                this.RunningValue = (T)((object)nRuning);
                return;
            }
            else if (typeof(T) == typeof(bool))
            {
                bool intDesign = false;
                string sScript = "";
                bool nRuning = false;
                load.GetAttributeValue(out intDesign, out nRuning, out sScript);
                this.DesignValue = (T)((object)intDesign);
                if (sScript != null)
                    this.PropertyScript = sScript;
                this.RunningValue = (T)((object)nRuning);
                return;
            }
            else if (typeof(T) == typeof(double))
            {
                double dDesign = 0.0;
                string sScript = "";
                double dRunning = 0.0;
                load.GetAttributeValue(out dDesign, out dRunning, out sScript);
                this.DesignValue = (T)((object)dDesign);
                if (sScript != null)
                    this.PropertyScript = sScript;
                this.RunningValue = (T)((object)dRunning);
                return;
            }
            else
            {
                string strDesignValue = "";
                string sScript = "";
                string strRunningValue = "";

                load.GetAttributeValue(out strDesignValue, out strRunningValue, out sScript);

                // This does a hack to work around the problem of the DO properties being store in a seperate file.
                // Then later this DO data is written to the project file by accident.
                // Causing the program to read in twice (Don't ask)
                if (load.ProjectMode)
                {
                    string[] doProperties = { "DesignerVersion", "ITBLastSaveDT", "LastSimulatorLayout", "LastSavePath", "LicenseString", "SQLQuery" };

                    // For these names in project mode, the text read into the script slot becomes
                    // the design value. The script is then set to null so that PropertyScript is
                    // not overwritten.
                    if (doProperties.Contains(this._PropertyName))
                    {
                        strDesignValue = sScript;

                        sScript = null;
                    }
                }

                // Unlike the typed branches above, which always assign, this branch treats a null
                // from the reader as missing and keeps the current value.
                if (strDesignValue != null)
                    this.DesignValue = (T)((object)strDesignValue);
                if (sScript != null)
                    this.PropertyScript = sScript;
                if (strRunningValue != null)
                    this.RunningValue = (T)((object)strRunningValue);
                return;
            }
        }
        #endregion

        internal void EvaluateProperty(ITProgramCore Program, ITPrompt Prompt)
        {
            EvaluateProperty(Program, Prompt, null);
        }

        /// <summary>
        /// A non-empty script decides the running value. With no script the running value is reset
        /// to the design value, so evaluating twice gives the same result.
        /// </summary>
        internal void EvaluateProperty(ITProgramCore Program, ITPrompt Prompt, ITValidationFileReader ValFileRdr)
        {
            if ( (PropertyScript != null) && (PropertyScript.Length > 0))
                EvaluatePropertyIfScriptOnly(Program, Prompt, ValFileRdr);
            else
                RunningValue = DesignValue;
            return;
        }

        internal void EvaluatePropertyStringTable(ITProgramCore Program, ITPrompt Prompt, string strKey)
        {
            if ((PropertyScript != null) && (PropertyScript.Length > 0))
                EvaluatePropertyIfScriptOnly(Program, Prompt, null);
            else
            {
                // With no script, the running value comes from the string table entry for the
                // current language and this key, and falls back to the design value when the entry
                // is empty. The cast needs T to be string.
                string sLangValue = Program.stringTable.GetStringTableEntryOrDefault(ITHardwareBase.GlobalHardware.CurrentLanguage, strKey);
                if (sLangValue.Length>0)
                    RunningValue = (T)(object)sLangValue;
                else
                    RunningValue = DesignValue;
            }
            return;
        }

        internal bool EvaluatePropertyIfScriptOnly(ITProgramCore Program, ITPrompt Prompt)
        {
            return EvaluatePropertyIfScriptOnly(Program, Prompt, null);
        }

        /// <summary>
        /// Runs the script through the program and converts its text result to T. Returns true
        /// whenever a script was present, even for Size and Rectangle, where the running value is
        /// left unchanged.
        /// </summary>
        internal bool EvaluatePropertyIfScriptOnly(ITProgramCore Program, ITPrompt Prompt, ITValidationFileReader ValFileRdr)
        {
            bool bScript = false;
            if ((PropertyScript != null) && (PropertyScript.Length > 0))
            {
                bScript = true;
                string strResult =
                    Program.ClientExecutePropertyScript(this, Prompt, ValFileRdr);

                if ((typeof(T).BaseType == typeof(Enum)) || (typeof(T) == typeof(int)))
                {
                    int val = 0;
                    // A result that starts with anything other than a digit or a minus sign
                    // becomes the code of its first character, so "A" gives 65. Results such as
                    // "-3" or "12" go through SafeInt instead.
                    if ((strResult.Length > 0) && !Char.IsDigit(strResult[0]) && (strResult[0] != '-'))
                        val = strResult[0];
                    else
                        val = GlobalHelpers.SafeInt(strResult);

                    RunningValue = (T)((object)val);
                    return bScript;
                }
                else if (typeof(T) == typeof(Color))
                {
                    // A Color result is read as an RGB integer and turned into a Color by
                    // RGBIntToColor.
                    int val = GlobalHelpers.SafeInt(strResult);

                    Color res = GlobalHelpers.RGBIntToColor(val);
                    RunningValue = (T)((object)res);
                    return bScript;
                }
                else if (typeof(T) == typeof(Size))
                {
                    return bScript;
                }
                else if (typeof(T) == typeof(Rectangle))
                {
                    return bScript;
                }
                else if (typeof(T) == typeof(bool))
                {
                    // Starts as false and switches to true on any nonzero SafeInt result, so "2"
                    // gives true and "0" gives false.
                    RunningValue = (T)((object)false);
                    int val = GlobalHelpers.SafeInt(strResult);

                    if (val != 0)
                        RunningValue = (T)((object)true);

                    return bScript;
                }
                else if (typeof(T) == typeof(double))
                    RunningValue = (T)((object)GlobalHelpers.SafeDouble(strResult));
                else
                    RunningValue = (T)((object)strResult);
            }
            return bScript;
        }

        /// <summary>
        /// Always returns true, with strResult set to "" for Size and Rectangle. Enum, int, Color
        /// and bool values go through SafeInt, and bool is reduced to "1" or "0".
        /// </summary>
        public override bool GetDesignValue(ref string strResult)
        {
            bool res = true;
            strResult = "";

            if ((typeof(T).BaseType == typeof(Enum)) || (typeof(T) == typeof(int)))
            {
                int val = NorsaTec.GlobalHelpers.SafeInt((object)DesignValue);
                strResult = val.ToString();
            }
            else if (typeof(T) == typeof(Color))
            {
                int val = NorsaTec.GlobalHelpers.SafeInt((object)DesignValue);
                strResult = val.ToString();
            }
            else if ((typeof(T) == typeof(Size)))
            {
            }
            else if ((typeof(T) == typeof(Rectangle)))
            {
            }
            else if (typeof(T) == typeof(bool))
            {
                int val = NorsaTec.GlobalHelpers.SafeInt((object)DesignValue);
                strResult = (val != 0) ? "1" : "0";
            }
            else
            {
                strResult = ((T)((object)DesignValue)).ToString();
            }
            return res;
        }

        /// <summary>
        /// Skips the per-type handling of GetDesignValue and calls ToString on the design value
        /// itself, so an enum gives its member name here.
        /// </summary>
        public override string GetDesignValueToString()
        {
            return ((T)((object)DesignValue)).ToString();
        }

        /// <summary>
        /// Mirrors GetDesignValue for the running value: it always returns true, gives "" for Size
        /// and Rectangle, and reduces bool to "1" or "0".
        /// </summary>
        public bool GetRunningValue(ref string strResult)
        {
            bool res = true;
            strResult = "";
            if ((typeof(T).BaseType == typeof(Enum)) || (typeof(T) == typeof(int)))
            {
                int val = NorsaTec.GlobalHelpers.SafeInt((object)RunningValue);
                strResult = val.ToString();
            }
            else if (typeof(T) == typeof(Color))
            {
                int val = NorsaTec.GlobalHelpers.SafeInt((object)RunningValue);
                strResult = val.ToString();
            }
            else if ((typeof(T) == typeof(Size)))
            {
            }
            else if ((typeof(T) == typeof(Rectangle)))
            {
            }
            else if (typeof(T) == typeof(bool))
            {
                int val = NorsaTec.GlobalHelpers.SafeInt((object)RunningValue);
                strResult = (val != 0) ? "1" : "0";
            }
            else
            {
                strResult = ((T)((object)RunningValue)).ToString();
            }
            return res;
        }

        // This implements a simple StringToT conversion.  
        // Any custom conversion will need to call 
        // SetRunningValue in the derrived class.
        public void SetRunningValue(string strValue)
        {
            // For an enum property, "3" stores the member with value 3. A number with no matching
            // member is still stored, because the cast does not check the range.
            if ((typeof(T).BaseType == typeof(Enum)) || (typeof(T) == typeof(int)))
            {
                int val = NorsaTec.GlobalHelpers.SafeInt(strValue);

                RunningValue = (T)((object)val);
                return;
            }
            else if (typeof(T) == typeof(Color))
            {
                int val = NorsaTec.GlobalHelpers.SafeInt(strValue);

                Color res = NorsaTec.GlobalHelpers.RGBIntToColor(val);
                RunningValue = (T)((object)res);
                return;
            }
            else if ((typeof(T) == typeof(Size)))
            {
                // Strings for Size and Rectangle are ignored, and the running value keeps its
                // current value.
                return;
            }
            else if ((typeof(T) == typeof(Rectangle)))
            {
                return;
            }
            else if (typeof(T) == typeof(bool))
            {
                RunningValue = (T)((object)false);
                int val = NorsaTec.GlobalHelpers.SafeInt(strValue);

                if (val != 0)
                    RunningValue = (T)((object)true);

                return;
            }

            // This just does a 1:1 conversion of the strValue

            // This allows doubles to have any decimal part (untill converted to a string again, that is).
            if ((typeof(T) == typeof(double)))
            {
                double val = NorsaTec.GlobalHelpers.SafeDouble(strValue);
                RunningValue = (T)((object)val);
            }
            else
                RunningValue = (T)((object)strValue);
        }

        /// <summary>
        /// Uses the same test as the evaluation methods when they choose the script path: true only
        /// for a script that is neither null nor empty.
        /// </summary>
        internal bool HasScript()
        {
            bool bHasScript = false;
            if ((PropertyScript != null) && (PropertyScript.Length > 0))
                bHasScript = true;
            return bHasScript;
        }

        /// <summary>
        /// Replaces only the default; DesignValue and RunningValue, which the constructor set from
        /// the earlier default, keep their current values.
        /// </summary>
        public void OverrideDefaultValue(T NewDefault)
        {
            _DefaultValue = NewDefault;
        }
    }
}
