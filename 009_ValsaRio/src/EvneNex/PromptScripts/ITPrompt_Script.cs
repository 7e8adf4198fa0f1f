/*
 * Holds named prompt scripts whose header text has the form "Name(arg1,arg2)": the part before the
 * first '(' becomes the property name, and the text inside the parentheses becomes the argument
 * list. ITPromptScriptList moves the scripts between two stores: the program archive, where each
 * is saved under a key built from its parent prompt's name, and a plain text file of FUNCTION ...
 * END FUNCTION blocks. The list is re-sorted by property name after archive loading and before
 * archive saving. Lookups match by name while ignoring arguments and letter case.
 */
using System;
using System.Collections.Generic;
using System.Text;
using EvneNex.Archiver;
using EvneNex.Prompts;
using System.IO;
using System.Linq;
using NorsaTec;

namespace EvneNex.PromptScripts
{
    public class ITPromptScript
    {
        /// <summary>
        /// DesignValue holds the full header including arguments, PropertyName holds only the name,
        /// and PropertyScript holds the body.
        /// </summary>
        private ITPropertyType<string> _propPromptScript;

        public ITPropertyType<string> Property
        {
            get { return _propPromptScript; }
        }

        public ITPromptScript()
        {
            _propPromptScript = new ITPropertyType<string>("", "");
        }
        /// <summary>
        /// Copies the source property, then re-derives the argument list from the copied header.
        /// Example: header "Calc (x, y)" gives parameters "(x, y)"; Substring(1, Length - 2) drops
        /// the parentheses to leave "x, y", and the split yields "x" and " y", with the inner space
        /// kept.
        /// </summary>
        public ITPromptScript(ITPromptScript old)
        {
            _propPromptScript = new ITPropertyType<string>(old.Property);

            // Load arguments
            string strPromptScriptParameters = GetPromptScriptParameters(_propPromptScript.DesignValue);
            if (strPromptScriptParameters != "")
                _propPromptScript.SetArgumentList(strPromptScriptParameters.Substring(1, strPromptScriptParameters.Length - 2).Split(',').ToList());
        }

        /// <summary>
        /// The property name is taken from the header, while DesignValue keeps the whole header; no
        /// Parent is set, so Save needs one assigned first.
        /// </summary>
        public ITPromptScript(string strScriptNameParams)
        {
            _propPromptScript = new ITPropertyType<string>(GetPromptScriptName(strScriptNameParams), "");
            _propPromptScript.DesignValue = strScriptNameParams;

            // Load arguments
            string strPromptScriptParameters = GetPromptScriptParameters(strScriptNameParams);
            if (strPromptScriptParameters != "")
                _propPromptScript.SetArgumentList(strPromptScriptParameters.Substring(1, strPromptScriptParameters.Length - 2).Split(',').ToList());
        }

        public ITPromptScript(string strScriptNameParams, ITPrompt prompt)
        {
            _propPromptScript = new ITPropertyType<string>(GetPromptScriptName(strScriptNameParams), "");
            _propPromptScript.DesignValue = strScriptNameParams;
            // Parent must be an ITPrompt because Save reads its PromptName to build the archive
            // key.
            _propPromptScript.Parent = prompt;

            // Load arguments
            string strPromptScriptParameters = GetPromptScriptParameters(strScriptNameParams);
            if (strPromptScriptParameters != "")
                _propPromptScript.SetArgumentList(strPromptScriptParameters.Substring(1, strPromptScriptParameters.Length - 2).Split(',').ToList());
        }

        internal void Save(ArchiverSave save)
        {
            // Example key: a script "Calc" under prompt "Main" is saved as
            // "Prompts.Main.PromptScripts.Calc".
            _propPromptScript.SaveProperty(save, "Prompts." + ((ITPrompt)_propPromptScript.Parent).PromptName.DesignValue + ".PromptScripts." + _propPromptScript.PropertyName);
        }

        internal void Load(ArchiverLoad load)
        {
            _propPromptScript.LoadProperty(load);

            // The archive stores only the header, so the name and arguments are rebuilt from it
            // after loading.
            _propPromptScript.PropertyName = GetPromptScriptName(_propPromptScript.DesignValue);
            string strPromptScriptParameters = GetPromptScriptParameters(_propPromptScript.DesignValue);
            if (strPromptScriptParameters != "")
                _propPromptScript.SetArgumentList(strPromptScriptParameters.Substring(1, strPromptScriptParameters.Length - 2).Split(',').ToList());
        }

        /// <summary>
        /// Returns the text before the first '(' trimmed, or the whole input untrimmed when there
        /// is no '('; a null input is logged and yields an empty string.
        /// </summary>
        public static string GetPromptScriptName(string strNameAndParameters)
        {
            string strPromptScriptName = "";

            try
            {
                int iIndex = strNameAndParameters.IndexOf('(');

                if (iIndex >= 0)
                {
                    strPromptScriptName = strNameAndParameters.Substring(0, iIndex).Trim();
                }
                else
                {
                    strPromptScriptName = strNameAndParameters;
                }

            }
            catch (Exception Ex)
            {
                ErrorLogging.LogException(Ex);
            }

            return strPromptScriptName;
        }

        /// <summary>
        /// Returns everything from the first '(' onward, trimmed, or an empty string when there is
        /// no '(' or the input is null; "Calc(a,b) " gives "(a,b)".
        /// </summary>
        public static string GetPromptScriptParameters(string strNameAndParameters)
        {
            string strPromptScriptParameters = "";

            try
            {
                int iIndex = strNameAndParameters.IndexOf('(');

                if (iIndex >= 0)
                {
                    strPromptScriptParameters = strNameAndParameters.Substring(iIndex).Trim();
                }

            }
            catch (Exception Ex)
            {
                ErrorLogging.LogException(Ex);
            }

            return strPromptScriptParameters;
        }
    }

    public class ITPromptScriptList : List<ITPromptScript>
    {
        public const string Property_PromptScripts = "PromptScripts";

        public ITPromptScriptList() { }

        public ITPromptScriptList(ITPromptScriptList old)
        {
            CopyElements(old);
        }

        public void CopyElements(ITPromptScriptList oldList)
        {
            foreach (ITPromptScript script in oldList)
            {
                Add(new ITPromptScript(script));
            }

        }
        /// <summary>
        /// Sorting here reorders the live list, not just the saved output.
        /// </summary>
        internal void Save(ArchiverSave save)
        {
            Alphabetize();

            save.StartObject(Property_PromptScripts);
            foreach (ITPromptScript script in this)
            {
                script.Save(save);
            }
            save.EndObject();
        }

        internal bool SaveToExternalFile(string strExternalFileName, out string strErrorMessage)
        {
            bool bSuccessful = false;
            strErrorMessage = "";

            try
            {
                // The StreamWriter creates or overwrites the file. Each script becomes a block of
                // "FUNCTION " plus the header, then the body, then "END FUNCTION" on its own line.
                using (StreamWriter file = new StreamWriter(strExternalFileName))
                {
                    foreach (ITPromptScript script in this)
                    {
                        file.Write("FUNCTION ");
                        file.Write(script.Property.DesignValue);
                        file.WriteLine();
                        file.Write(script.Property.PropertyScript);
                        file.WriteLine();
                        file.WriteLine("END FUNCTION");
                    }
                    bSuccessful = true;
                }
            }
            catch (Exception Ex)
            {
                strErrorMessage = Ex.Message;
            }

            return bSuccessful;
        }

        internal bool Load(ArchiverLoad load, ITPrompt Parent)
        {
            bool bSuccessful = false;
            string strNode = "";

            try
            {
                do
                {
                    // Each non-empty element name starts a new script read from the same archiver,
                    // and the loop ends at the first empty name. Existing entries are not cleared,
                    // and scripts added before an exception stay in the list.
                    strNode = load.GetNextElement(true);
                    if (strNode.Length > 0)
                    {
                        ITPromptScript script = new ITPromptScript();
                        script.Load(load);
                        // Parent is set after Load because the script's own Load does not touch
                        // it, and Save depends on it.
                        script.Property.Parent = Parent;                        
                        Add(script);
                    }
                } while (strNode != "");
                Alphabetize();
                bSuccessful = true;
            }
            catch (Exception Ex)
            {
                ErrorLogging.LogException(Ex);
            }

            return bSuccessful;
        }

        public ITPromptScript FindScriptByName(string strName)
        {
            ITPromptScript ReturnScript = null;

            try
            {
                // Arguments are stripped from both sides, so "calc(1)" finds a script with header
                // "Calc(x,y)"; the first match wins, and null means no match.
                string strScriptName = ITPromptScript.GetPromptScriptName(strName);
                foreach (ITPromptScript script in this)
                {
                    if (String.Compare(ITPromptScript.GetPromptScriptName(script.Property.DesignValue), strScriptName, true) == 0)
                    {
                        ReturnScript = script;
                        break;
                    }
                }
            }
            catch (Exception Ex)
            {
                ErrorLogging.LogException(Ex);
            }

            return ReturnScript;
        }
        internal bool LoadFromExternalFile(string strExternalFileName, out string strErrorMessage)
        {
            bool bSuccessful = false;
            strErrorMessage = "";

            try
            {
                using (StreamReader file = new StreamReader(strExternalFileName))
                {
                    string strLine;
                    string strHeaderLine = null;
                    bool bFoundFunction = false;
                    StringBuilder sbFunctionBody = null;
                    
                    // The list is cleared only after the file opens, so a file that cannot be
                    // opened leaves it unchanged, while a failure mid-read leaves the scripts read
                    // so far.
                    Clear();

                    do
                    {
                        strLine = file.ReadLine();
                        if (strLine == null)
                            break;
                        // Lines outside a FUNCTION block are ignored, and a block with no END
                        // FUNCTION before the end of the file is dropped.
                        if (bFoundFunction)
                        {
                            if (strLine.StartsWith("END FUNCTION"))
                            {
                                // Scripts read from a file get no Parent and are not sorted.
                                ITPromptScript script = new ITPromptScript(strHeaderLine);
                                script.Property.PropertyScript = sbFunctionBody.ToString();
                                Add(script);
                                strHeaderLine = null;
                                sbFunctionBody = null;
                                bFoundFunction = false;
                            }
                            else
                            {
                                sbFunctionBody.Append(strLine);
                                // Each body line gets CRLF appended, so a body "x" written by
                                // SaveToExternalFile reads back as "x\r\n".
                                sbFunctionBody.Append("\r\n");
                            }

                        }
                        else if (strLine.StartsWith("FUNCTION "))
                        {
                            sbFunctionBody = new StringBuilder(256);
                            // Substring(9) removes the "FUNCTION " prefix, which is nine
                            // characters long.
                            strHeaderLine = strLine.Substring(9);
                            bFoundFunction = true;
                        }
                    } while (strLine != null);

                    bSuccessful = true;
                }
            }
            catch (Exception Ex)
            {
                strErrorMessage = Ex.Message;
            }

            return bSuccessful;
        }

        public void Alphabetize()
        {
            // The sorted copy is materialized before Clear because OrderBy reads lazily from this
            // list. OrderBy is stable, so equal names keep their order, and the default string
            // comparer is culture-sensitive.
            List<ITPromptScript> tempList = Enumerable.ToList(this.OrderBy(p => p.Property.PropertyName));
            Clear();
            AddRange(tempList);
        }

    }
}
