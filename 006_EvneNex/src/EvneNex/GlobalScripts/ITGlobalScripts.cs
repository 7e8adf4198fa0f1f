/*
 * Keeps the program's global scripts. Each script is one string property: its design value holds
 * the signature text, such as "Calc(a, b)", and its property name holds the bare name cut from it.
 * The list saves each script under a "GlobalScripts.<name>" key inside a "GlobalScripts" object.
 * On load it reads the scripts back element by element and rebuilds every name from the loaded
 * signature. It can also write and read a plain text file in which each script sits between a
 * "FUNCTION <signature>" line and an "END FUNCTION" line. Name lookups compare only the text
 * before the first parenthesis and ignore case.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using EvneNex.Archiver;
using NorsaTec;
using System.IO;

namespace EvneNex.GlobalScripts
{
    /// <summary>
    /// 
    /// </summary>
    public class ITGlobalScript
    {
        /// <summary>
        /// Holds the whole script. DesignValue is the signature text, PropertyName is the bare
        /// name, and PropertyScript is the body that the external file carries.
        /// </summary>
        private ITPropertyType<string> _propGlobalScript;

        public ITPropertyType<string> Property
        {
            get
            {
                return (_propGlobalScript);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public ITGlobalScript()
        {
            // An empty script with no name, an empty signature and no parent.
            _propGlobalScript =new ITPropertyType<string>("", "", null);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="old"></param>
        public ITGlobalScript(ITGlobalScript old)
        {
            // Builds a new property object from the source script's property, with no parent.
            _propGlobalScript = new ITPropertyType<string>(old.Property, null);
        }

        /// <summary>
        /// Construct with a name.
        /// </summary>
        /// <param name="strScriptNameParams"></param>
        public ITGlobalScript(string strScriptNameParams)
        {
            // The property name gets only the part before "(", while the design value keeps the
            // full text. For "Calc(a, b)" the name is "Calc" and the design value is "Calc(a, b)".
            _propGlobalScript = new ITPropertyType<string>(GetGlobalScriptName(strScriptNameParams), "", null);
            _propGlobalScript.DesignValue = strScriptNameParams;
        }

        internal void Save(ArchiverSave save)
        {
            // The key is the list's object name followed by this script's bare name, for example
            // "GlobalScripts.Calc".
            _propGlobalScript.SaveProperty(save, ITGlobalScriptList.Property_GlobalScripts + "." + _propGlobalScript.PropertyName);
        }

        internal void Load(ArchiverLoad load)
        {
            _propGlobalScript.LoadProperty(load);
            // After loading, the name is reset from the loaded signature, so it agrees with the
            // design value whatever LoadProperty left in it.
            _propGlobalScript.PropertyName = GetGlobalScriptName(_propGlobalScript.DesignValue);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="strNameAndParameters"></param>
        /// <returns></returns>
        public static string GetGlobalScriptName(string strNameAndParameters)
        {
            int iStart;
            string strTemp = "";
            try
            {
                // Returns the text before the first "(" with spaces trimmed, so "Calc (a)" gives
                // "Calc". With no "(" the input comes back unchanged and untrimmed. A null input
                // throws inside the try, is logged, and yields an empty string.
                iStart = strNameAndParameters.IndexOf('(');
                if (iStart >= 0)
                {
                    strTemp = strNameAndParameters.Substring(0, iStart).Trim();
                }
                else
                {
                    strTemp = strNameAndParameters;
                }
            }
            catch (Exception e)
            {
                ErrorLogging.LogException(e);
            }
            return strTemp;
        }

        public static string GetGlobalScriptParameters(string strNameAndParameters)
        {
            int iStart;
            string strTemp = "";
            try
            {
                // Returns everything from the first "(" to the end, parentheses included and
                // trimmed, so "Calc(a, b) " gives "(a, b)". With no "(" the result is empty. A
                // null input is logged and also yields an empty string.
                iStart = strNameAndParameters.IndexOf('(');
                if (iStart >= 0)
                {

                    strTemp = strNameAndParameters.Substring(iStart).Trim();

                }
            }
            catch (Exception e)
            {
                ErrorLogging.LogException(e);
            }
            return strTemp;
        }
    }

    /// <summary>
    /// 
    /// </summary>
    public class ITGlobalScriptList : List<ITGlobalScript>
    {
        /// <summary>
        /// Name of the archive object that holds all scripts, and the prefix of each script's save
        /// key.
        /// </summary>
        public const string Property_GlobalScripts = "GlobalScripts";

        public ITGlobalScriptList()
        {
        }

        public ITGlobalScriptList(ITGlobalScriptList old)
        {
            CopyElements(old);
        }

        public void CopyElements(ITGlobalScriptList oldList)
        {
            // Appends copies after any existing entries; the list is not cleared first.
            foreach (ITGlobalScript EScript in oldList)
            {
                Add(new ITGlobalScript(EScript));
            }
        }

        internal void Save(ArchiverSave save)
        {
            save.StartObject(Property_GlobalScripts);
            foreach (ITGlobalScript EScript in this)
            {
                EScript.Save(save);
            }
            save.EndObject();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="load"></param>
        /// <returns></returns>
        internal bool Load(ArchiverLoad load)
        {
            bool bSuccess = false;
            string strNextElement = "";
            try
            {
                do
                {
                    // Reads child elements until the archive returns an empty name. Each non-empty
                    // element becomes a new script, appended after any existing entries because
                    // the list is not cleared here. Returns false only when an exception was
                    // caught and logged.
                    strNextElement = load.GetNextElement(true);
                    if (strNextElement.Length > 0)
                    {
                        ITGlobalScript NewScript = new ITGlobalScript();
                        NewScript.Load(load);
                        Add(NewScript);
                    }
                } while (strNextElement != "");
                bSuccess = true;
            }
            catch (Exception e)
            {
                ErrorLogging.LogException(e);
            }
            return bSuccess;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="strName"></param>
        /// <returns></returns>
        public ITGlobalScript FindScriptByName(string strName)
        {
            ITGlobalScript foundScript = null;
            try
            {
                // Both the argument and each stored signature are cut to their bare names before a
                // case-insensitive comparison, so "calc(x)" finds a script saved as "Calc(a, b)".
                // Returns the first match, or null when there is none.
                string strTemp = ITGlobalScript.GetGlobalScriptName(strName);
                foreach (ITGlobalScript EScript in this)
                {
                    if (string.Compare(ITGlobalScript.GetGlobalScriptName(EScript.Property.DesignValue), strTemp, true) == 0)
                    {
                        foundScript = EScript;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                ErrorLogging.LogException(e);
            }
            return foundScript;
        }

        /// <summary>
        /// Writes the scripts in the form LoadFromExternalFile reads.
        /// </summary>
        internal bool SaveToExternalFile(string strExternalFileName, out string strErrorMessage)
        {
            bool success = false;
            strErrorMessage = "";
            try
            {
                using (StreamWriter file = new StreamWriter(strExternalFileName))
                {
                    foreach (ITGlobalScript EScript in this)
                    {
                        // Each script becomes three lines: "FUNCTION " followed by the signature,
                        // then the body, then "END FUNCTION".
                        file.WriteLine("FUNCTION " + EScript.Property.DesignValue);
                        file.WriteLine(EScript.Property.PropertyScript);
                        file.WriteLine("END FUNCTION");
                    }
                    success = true;
                }
            }
            catch (Exception e)
            {
                // On any failure the exception message goes out through strErrorMessage and the
                // result is false.
                strErrorMessage = e.Message;
            }
            return (success);
        }

        internal bool LoadFromExternalFile(string strExternalFileName,out string strErrorMessage)
        {
            bool success=false;
            strErrorMessage = "";
            try
            {
                using (StreamReader sr = new StreamReader(strExternalFileName))
                {
                    string strLine;
                    string strScriptName=null;
                    bool bLoadingScript = false;
                    StringBuilder sbNewScript = null;
                    // The list is emptied before reading, so after a failure part way through it
                    // holds only the scripts read so far.
                    Clear();
                    do
                    {
                        strLine = sr.ReadLine();
                        if (strLine == null)
                        {
                            break;
                        }
                        // Lines outside a FUNCTION block are ignored. A block that has no closing
                        // line before the end of the file is dropped.
                        if (bLoadingScript)
                        {
                            // Any body line that begins with "END FUNCTION" closes the block, even
                            // if more text follows on that line.
                            if (strLine.StartsWith("END FUNCTION"))
                            {
                                // The string constructor splits the bare name off the stored
                                // signature text.
                                ITGlobalScript newScript = new ITGlobalScript(strScriptName);
                                newScript.Property.PropertyScript = sbNewScript.ToString();
                                Add(newScript);
                                strScriptName = null;
                                sbNewScript = null;
                                bLoadingScript = false;
                            }
                            else
                            {
                                // Each body line is re-joined with CRLF, so the lines "a" and "b"
                                // give the body "a\r\nb\r\n".
                                sbNewScript.Append(strLine);
                                sbNewScript.Append("\r\n");
                            }
                        }
                        else if (strLine.StartsWith("FUNCTION "))
                        {
                            sbNewScript = new StringBuilder(256);
                            // 9 is the length of "FUNCTION ", so "FUNCTION Calc(a)" gives the
                            // signature "Calc(a)".
                            strScriptName = strLine.Substring(9);
                            bLoadingScript = true;
                        }
                    } while (strLine!=null);
                    success = true;
                }
            }
            catch (Exception e)
            {
                strErrorMessage = e.Message;
            }
            return (success);
        }
    }
}
