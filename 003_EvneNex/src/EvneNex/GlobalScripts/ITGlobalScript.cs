/*
 * Holds named global scripts, each wrapped in a string property. The property's design value is
 * the full "name(parameters)" text and its property name is only the part before the parenthesis.
 * ITGlobalScriptList builds the scripts either from an archive, one per element, or from a text
 * file of FUNCTION ... END FUNCTION blocks. It finds scripts by name, ignoring case and
 * parameters. The static name and parameter helpers do the splitting for both paths.
 */
using System.IO;
using System.Collections.Generic;
using EvneNex.Archiver;
using EvneNex;
using EvneNex.GlobalScripts;
using NorsaTec;
using System.Text;

namespace EvneNex.GlobalScripts
{
    public class ITGlobalScript
    {
        private ITPropertyType<string> _propGlobalScript;

        public ITPropertyType<string> Property
        {
            get
            {
                return _propGlobalScript;
            }
        }

        public ITGlobalScript() 
        {
            _propGlobalScript = new ITPropertyType<string>("", "", null);
        }
        public ITGlobalScript(ITGlobalScript old) 
        {
            _propGlobalScript = new ITPropertyType<string>(old.Property, null);
        }

        /// <summary>
        /// The full text becomes the design value and only its name part becomes the property name,
        /// so "Calc(a, b)" gives the name "Calc" and the design value "Calc(a, b)".
        /// </summary>
        public ITGlobalScript(string strScriptNameParams)
        {
            _propGlobalScript = new ITPropertyType<string>(GetGlobalScriptName(strScriptNameParams), "", null);
            _propGlobalScript.DesignValue = strScriptNameParams;
        }

        /// <summary>
        /// The name is rebuilt from the loaded design value, so after loading it matches that text.
        /// </summary>
        internal void Load(ArchiverLoad load)
        {
            _propGlobalScript.LoadProperty(load);
            _propGlobalScript.PropertyName = GetGlobalScriptName(_propGlobalScript.DesignValue);
        }

        /// <summary>
        /// Cuts at the first '(' and trims, so "Calc (a)" gives "Calc". Text with no '(' comes back
        /// whole and untrimmed, and a null argument is logged and gives "".
        /// </summary>
        public static string GetGlobalScriptName(string strNameAndParameters)
        {
            int iStartParam;
            string strScriptName = "";
            try
            {
                iStartParam = strNameAndParameters.IndexOf('(');
                if (iStartParam >= 0)
                    strScriptName = strNameAndParameters.Substring(0, iStartParam).Trim();
                else
                    strScriptName = strNameAndParameters;
            }
            catch (System.Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
            return strScriptName;
        }

        /// <summary>
        /// Returns the text from the first '(' onward, trimmed, so "Calc (a)" gives "(a)"; without
        /// a '(' it gives "".
        /// </summary>
        public static string GetGlobalScriptParameters(string strNameAndParameters)
        {
            int iStartParam;
            string strScriptParameters = "";
            try
            {
                iStartParam = strNameAndParameters.IndexOf('(');
                if (iStartParam >= 0)
                    strScriptParameters = strNameAndParameters.Substring(iStartParam).Trim();
            }
            catch (System.Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
            return strScriptParameters;
        }
    }

    public class ITGlobalScriptList : List<ITGlobalScript>
    {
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
            foreach (ITGlobalScript gs in oldList)
            {
                ITGlobalScript gsNew = new ITGlobalScript(gs);
                Add(gsNew);
            }
        }

        /// <summary>
        /// Each non-empty element becomes a new script loaded from the same archive. The loop ends
        /// on an empty name, and new scripts are added after any already held.
        /// </summary>
        internal bool Load(ArchiverLoad load)
        {
            bool bSuccess = false;
            string strELement = "";
            try
            {
                do
                {
                    strELement = load.GetNextElement(true);
                    if (strELement.Length > 0)
                    {
                        ITGlobalScript gs = new ITGlobalScript();
                        gs.Load(load);
                        Add(gs);
                    }
                }
                while (strELement != "");
                bSuccess = true;
            }
            catch (System.Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
            return bSuccess;
        }

        /// <summary>
        /// Both sides drop their parameters before a case-insensitive compare, so "calc(x)" finds a
        /// script saved as "Calc (a, b)". The first match wins, and null means no match.
        /// </summary>
        public ITGlobalScript FindScriptByName(string strName)
        {
            ITGlobalScript gs = null;
            try
            {
                string strToFind = ITGlobalScript.GetGlobalScriptName(strName);
                foreach (ITGlobalScript gsTmp in this)
                {
                    string strTmpScriptName = ITGlobalScript.GetGlobalScriptName(gsTmp.Property.DesignValue);
                    if (string.Compare(strTmpScriptName, strToFind, true) == 0)
                    {
                        gs = gsTmp;
                        break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
            return gs;
        }

        internal bool LoadFromExternalFile(string strExternalFileName, out string strErrorMessage)
        {
            bool bSuccess = false;
            strErrorMessage = "";
            try
            {
                using (StreamReader sr = new StreamReader(strExternalFileName))
                {
                    string strScriptName = null;
                    StringBuilder sbScriptBody = null;
                    bool bIsReadingLines = false;

                    string strLine;
                    // Clear runs only after the file has opened, so a file that cannot be opened
                    // leaves the list as it was, while a later read failure leaves only the
                    // scripts read so far.
                    Clear();
                    do
                    {
                        strLine = sr.ReadLine();
                        if (strLine == null)
                            break;

                        if (bIsReadingLines)
                        {
                            // Inside a block, a line starting with END FUNCTION ends the script
                            // even if text follows it. Every other line, including one starting
                            // with FUNCTION, is added to the body with a CRLF ending.
                            if (strLine.StartsWith("END FUNCTION"))
                            {
                                ITGlobalScript gs = new ITGlobalScript(strScriptName);
                                gs.Property.PropertyScript = sbScriptBody.ToString();
                                Add(gs);

                                strScriptName = null;
                                sbScriptBody = null;
                                bIsReadingLines = false;
                            }
                            else
                            {
                                sbScriptBody.Append(strLine);
                                sbScriptBody.Append("\r\n");
                            }
                        }
                        else if (strLine.StartsWith("FUNCTION "))
                        {
                            sbScriptBody = new StringBuilder(256);
                            // The nine characters of "FUNCTION " are dropped, so "FUNCTION
                            // Calc(a)" gives the script text "Calc(a)". Lines outside a block are
                            // ignored, and a block still open at the end of the file is discarded.
                            strScriptName = strLine.Substring(9);
                            bIsReadingLines = true;
                        }
                    }
                    while (strLine != null);
                    bSuccess = true;
                }
            }
            catch (System.Exception ex)
            {
                strErrorMessage = ex.Message;
            }
            return bSuccess;
        }
    }
}
