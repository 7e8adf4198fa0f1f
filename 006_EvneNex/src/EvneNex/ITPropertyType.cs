/*
 * Holds one typed setting of a designer object as three values (a default, a design value and a
 * running value) plus an optional script text kept in the inherited _PropertyScript. Values come
 * in from an archive through LoadProperty, from text through SetRunningValue and from objects
 * through SetDesignValue. They go out as text through GetDesignValue and GetRunningValue. Each
 * conversion branches on typeof(T): int and enum types, Color, Size, Rectangle, bool, double, and
 * a final fallback that treats the value as a string. Values pass between concrete types and T by
 * boxing through object, so a T that does not match the branch's type makes the cast throw.
 */
using System;
using System.Linq;
using System.Drawing;
using NorsaTec;
using EvneNex.Archiver;

namespace EvneNex
{
    public class ITPropertyType<T> : ITProperty
    {
        /// <summary>
        /// Set only by the constructors and OverrideDefaultValue; DefaultValue exposes it
        /// read-only.
        /// </summary>
        protected T _DefaultValue;
        public T DefaultValue
        {
            get { return _DefaultValue; }
        }
        /// <summary>
        /// DesignValue and RunningValue are independent fields; loading and the string accessors
        /// read or write each one separately.
        /// </summary>
        public T DesignValue;
        public T RunningValue;

        /// <summary>
        /// Leaves the get and set delegates unset; only the five-argument constructor attaches
        /// them.
        /// </summary>
        public ITPropertyType(string sPropertyName, T tDefaultValue, object Parent)
        {


            _Parent = Parent;

            // Interning makes equal property names share one string instance across all
            // properties.
            _PropertyName = String.Intern(sPropertyName);
            _DefaultValue = tDefaultValue;
            // Both working values start equal to the default, so a property that is never loaded
            // reports its default.
            DesignValue = tDefaultValue;
            RunningValue = tDefaultValue;

        }

        public ITPropertyType(string sPropertyName, T tDefaultValue, object Parent, GetPropertyDelegate GetProp, SetPropertyDelegate SetProp) : this(sPropertyName, tDefaultValue, Parent)
        {
            _delGetProperty = GetProp;
            _delSetProperty = SetProp;
        }

        /// <summary>
        /// Copy constructor used when cloning a prompt: the copy is attached to NewParent and keeps
        /// the name, default, design value and script, but not the get and set delegates.
        /// </summary>
        public ITPropertyType(ITPropertyType<T> old, object NewParent)
        {
            _Parent = NewParent;

            _PropertyName = String.Intern(old._PropertyName);
            _DefaultValue = old._DefaultValue;
            DesignValue = old.DesignValue;
            // The copy's running value starts from the source's design value rather than its
            // running value.
            RunningValue = old.DesignValue;
            _PropertyScript = old._PropertyScript;

        }

        public override void SetDesignValue(object NewValue)
        {
            try
            {
                // If NewValue is not a boxed T the cast throws, the error is logged, and
                // DesignValue keeps its previous value.
                DesignValue = (T)NewValue;
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        internal override void SaveProperty(ArchiverSave save)
        {
            SaveProperty(save, "");
        }

        internal override void SaveProperty(ArchiverSave save, string sFileName)
        {
        }

        internal override void LoadProperty(ArchiverLoad load)
        {
            // Enum types are detected by their base type being System.Enum and are read as int;
            // the (T)(object) unbox below succeeds for enums whose underlying type is int.
            if (typeof(T).BaseType == typeof(System.Enum) || typeof(T) == typeof(int))
            {
                int iValue = 0;
                string strScript = "";
                int iRunningValue = 0;
                load.GetAttributeValue(out iValue, out iRunningValue, out strScript);
                DesignValue = (T)(object)iValue;
                // In every typed branch a null script leaves the existing script in place, while
                // both values are always overwritten.
                if (strScript != null)
                {
                    this._PropertyScript = strScript;
                }
                RunningValue = (T)(object)iRunningValue;
                return;
            }

            if (typeof(T) == typeof(System.Drawing.Color))
            {
                Color uValue = Color.Black;
                string strScript = "";
                Color uRunningValue = Color.Black;
                load.GetAttributeValue(out uValue, out uRunningValue, out strScript);
                DesignValue = (T)(object)uValue;
                if (strScript != null)
                {
                    this._PropertyScript = strScript;
                }
                RunningValue = (T)(object)uRunningValue;
                return;
            }

            if (typeof(T) == typeof(System.Drawing.Size))
            {
                Size szValue = new Size();
                string strScript = "";
                Size szRunningValue = new Size();

                load.GetAttributeValue(out szValue, out szRunningValue, out strScript);
                DesignValue = (T)(object)szValue;
                if (strScript != null)
                {
                    this._PropertyScript = strScript;
                }
                RunningValue = (T)(object)szRunningValue;
                return;
            }

            if (typeof(T) == typeof(System.Drawing.Rectangle))
            {
                Rectangle rValue = new Rectangle();
                string strScript = "";
                Rectangle rRunningValue = new Rectangle();

                load.GetAttributeValue(out rValue, out rRunningValue, out strScript);
                DesignValue = (T)(object)rValue;
                if (strScript != null)
                {
                    this._PropertyScript = strScript;
                }
                RunningValue = (T)(object)rRunningValue;
                return;
            }

            if (typeof(T) == typeof(bool))
            {
                bool bValue = false;
                string strScript = "";
                bool bRunningValue = false;

                load.GetAttributeValue(out bValue, out bRunningValue, out strScript);
                DesignValue = (T)(object)bValue;
                if (strScript != null)
                {
                    this._PropertyScript = strScript;
                }
                RunningValue = (T)(object)bRunningValue;
                return;
            }

            if (typeof(T) == typeof(double))
            {
                double dValue = 0;
                string strScript = "";
                double dRunningValue = 0;

                load.GetAttributeValue(out dValue, out dRunningValue, out strScript);
                DesignValue = (T)(object)dValue;
                if (strScript != null)
                {
                    this._PropertyScript = strScript;
                }
                RunningValue = (T)(object)dRunningValue;
                return;
            }

            // Load a string property
            string sValue;
            string sScript;
            string sRunningValue;

            sValue = "";
            sScript = "";
            sRunningValue = "";
            // Any T not matched above reaches this point and is read as three strings: design
            // value, running value and script.
            load.GetAttributeValue(out sValue, out sRunningValue, out sScript);

            // For projects remove things that should not be in project
            if (load.ProjectMode && new string[] { "DesignerVersion", "ITBLastSaveDT", "LastSimulatorLayout", "LastSavePath", "LicenseString", "SQLQuery" }.Contains(_PropertyName))
            {
                // In project mode, for the six listed names, the text read into the script slot
                // becomes the design value, and the script is left unchanged because sScript is
                // set to null.
                sValue = sScript;
                sScript = null;
            }

            // Unlike the typed branches, a null design or running text here leaves the current
            // value as it was.
            if (sValue != null)
            {
                DesignValue = (T)(object)sValue;
            }
            if (sScript != null)
            {
                this._PropertyScript = sScript;
            }
            if (sRunningValue != null)
            {
                RunningValue = (T)(object)sRunningValue;
            }
        }
        /// <summary>
        /// Returns the design value as text, always with true: ints, enums and Color through
        /// SafeInt as a decimal number, bool as "1" or "0", Size and Rectangle as an empty string,
        /// and any other type through ToString.
        /// </summary>
        public override bool GetDesignValue(ref string strResult)
        {
            bool bResult = true;

            strResult = "";

            if (typeof(T).BaseType == typeof(System.Enum) || typeof(T) == typeof(int))
            {
                strResult = GlobalHelpers.SafeInt(DesignValue).ToString();
                return bResult;
            }

            if (typeof(T) == typeof(Color))
            {
                strResult = GlobalHelpers.SafeInt(DesignValue).ToString();
                return bResult;
            }

            if (typeof(T) == typeof(System.Drawing.Size) || typeof(T) == typeof(System.Drawing.Rectangle))
            {
                return bResult;
            }

            if (typeof(T) == typeof(bool))
            {
                strResult = (GlobalHelpers.SafeInt(DesignValue) != 0 ? "1" : "0");
                return bResult;
            }

            strResult = ((T)(object)DesignValue).ToString();
            return bResult;
        }

        public override string GetDesignValueToString()
        {
            return ((T)(object)DesignValue).ToString();
        }

        /// <summary>
        /// Same conversions as GetDesignValue, applied to RunningValue, so a Size or Rectangle
        /// again gives an empty string.
        /// </summary>
        public bool GetRunningValue(ref string strResult)
        {
            bool bResult = true;

            strResult = "";

            if (typeof(T).BaseType == typeof(System.Enum) || typeof(T) == typeof(int))
            {
                strResult = GlobalHelpers.SafeInt(RunningValue).ToString();
                return bResult;
            }

            if (typeof(T) == typeof(Color))
            {
                strResult = GlobalHelpers.SafeInt(RunningValue).ToString();
                return bResult;
            }

            if (typeof(T) == typeof(System.Drawing.Size) || typeof(T) == typeof(System.Drawing.Rectangle))
            {
                return bResult;
            }

            if (typeof(T) == typeof(bool))
            {
                strResult = (GlobalHelpers.SafeInt(RunningValue) != 0 ? "1" : "0");
                return bResult;
            }

            strResult = ((T)(object)RunningValue).ToString();
            return bResult;
        }

        /// <summary>
        /// Parses text into RunningValue by the same type branches; Size and Rectangle are ignored,
        /// so their running value stays unchanged.
        /// </summary>
        public void SetRunningValue(string strValue)
        {
            if (typeof(T).BaseType == typeof(System.Enum) || typeof(T) == typeof(int))
            {
                int i = GlobalHelpers.SafeInt(strValue);
                RunningValue = (T)(object)i;
            }
            else if (typeof(T) == typeof(Color))
            {
                System.Drawing.Color c = GlobalHelpers.RGBIntToColor(GlobalHelpers.SafeInt(strValue));
                // Color.FromArgb with 255 makes the parsed colour fully opaque, whatever alpha
                // RGBIntToColor returned.
                RunningValue = (T)(object)System.Drawing.Color.FromArgb(255, c);
            }
            else if (typeof(T) == typeof(System.Drawing.Size) || typeof(T) == typeof(System.Drawing.Rectangle))
            {
            }
            else if (typeof(T) == typeof(bool))
            {
                // Starts from false and switches to true only when SafeInt gives a non-zero
                // number, so "1" gives true and "0" gives false.
                RunningValue = (T)(object)false;
                if (GlobalHelpers.SafeInt(strValue) != 0)
                {
                    RunningValue = (T)(object)true;
                }
            }
            else if (typeof(T) == typeof(System.Double))
            {
                double d = GlobalHelpers.SafeDouble(strValue);
                RunningValue = (T)(object)d;
            }
            else
            {
                RunningValue = (T)(object)strValue;
            }
        }

        // return true if property has an attached script
        internal bool HasScript()
        {
            // True only for a non-null, non-empty script; an empty string counts as no script.
            bool bResult = false;

            if (PropertyScript != null)
            {
                if (PropertyScript.Length > 0)
                {
                    bResult = true;
                }
            }

            return bResult;
        }

        /// <summary>
        /// Only the default changes; the current design and running values keep what they hold.
        /// </summary>
        public void OverrideDefaultValue(T NewDefault)
        {
            this._DefaultValue = NewDefault;
        }
    }
}
