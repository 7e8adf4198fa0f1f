/*
 * A list of prompt scripts that can be filled in two ways. From the archive, each element becomes
 * a script whose parent is a prompt, and the list is then sorted by property name. From an
 * external text file, the list is rebuilt from FUNCTION/END FUNCTION blocks. Name lookup compares
 * only the name parts, ignoring case and parameters.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

using EvneNex.Archiver;
using NorsaTec;

using EvneNex.PromptScripts;
using EvneNex.Structures;
using EvneNex.Prompts;

namespace EvneNex.PromptScripts
{
    public class ITPromptScriptList: List<ITPromptScript>
    {
        public const string Property_PromptScripts = "PromptScripts";

        public ITPromptScriptList()
        {
        }

        public ITPromptScriptList(ITPromptScriptList old)
        {
            this.CopyElements(old);
        }

        /// <summary>
        /// Appends a new ITPromptScript copy of each entry without clearing this list first, so any
        /// existing entries are kept.
        /// </summary>
        public void CopyElements(ITPromptScriptList oldList)
        {
            foreach (ITPromptScript propPromptScript in oldList)
            {
                this.Add(new ITPromptScript(propPromptScript));
            }
        }

        internal bool Load(ArchiverLoad load, EvneNex.Prompts.ITPrompt Parent)
        {
            bool bRetval = false;
            string strElement="";

            try
            {
                // Each non-empty element read from the archive loads one script. The loop ends
                // when GetNextElement returns an empty string. The parent is assigned after Load.
                do
                {
                    strElement = load.GetNextElement(true);
                    if (strElement.Length > 0)
                    {
                        ITPromptScript script = new ITPromptScript();
                        script.Load(load);
                        script.Property.Parent = Parent;
                        this.Add(script);
                    }
                } while (strElement != "");

                // Sorting runs only once, after every element has been read.
                this.Alphabetize();

                bRetval = true;
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }

            return (bRetval);

        }

        /// <summary>
        /// Only the name parts are compared, ignoring case, so "Foo(1)" matches a stored "foo(x,
        /// y)". The first match is returned, or null if there is none.
        /// </summary>
        public ITPromptScript FindScriptByName(string strName)
        {
            ITPromptScript script = null;

            try
            {
                string scriptNameOnly = ITPromptScript.GetPromptScriptName(strName);
                string scriptNameOnlyCurrent;
                foreach (ITPromptScript propScript in this)
                {
                    scriptNameOnlyCurrent = ITPromptScript.GetPromptScriptName(propScript.Property.DesignValue);
                    if (String.Compare(scriptNameOnlyCurrent, scriptNameOnly, true) == 0)
                    {
                        script = propScript;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }


            return (script);
        }

        /// <summary>
        /// A line starting with "FUNCTION " opens a block. The lines that follow, each ending with
        /// CRLF, form its body until a line starting with "END FUNCTION" closes it, and the body is
        /// stored in PropertyScript. Lines outside blocks are ignored, and a block still open at
        /// end of file is dropped. On an error the exception message is returned and the result is
        /// false.
        /// </summary>
        internal bool LoadFromExternalFile(string strExternalFileName, out string strErrorMessage)
        {
            bool bRetval = false;
            strErrorMessage = "";

            try
            {
                using (StreamReader sr = new StreamReader(strExternalFileName))
                {
                    string strLine;
                    string strScriptName = null;
                    bool bFunctionBody = false;
                    StringBuilder sbScriptBody = null;

                    // The list is cleared before reading, so after a read error it holds only the
                    // scripts added so far.
                    this.Clear();

                    do
                    {
                        strLine = sr.ReadLine();
                        if (strLine == null) break;

                        if (bFunctionBody)
                        {
                            if (strLine.StartsWith("END FUNCTION"))
                            {
                                ITPromptScript procScript = new ITPromptScript(strScriptName);
                                procScript.Property.PropertyScript = sbScriptBody.ToString();
                                this.Add(procScript);

                                strScriptName = null;
                                sbScriptBody = null;
                                bFunctionBody = false;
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
                            // Skips the nine-character "FUNCTION " prefix. For example, "FUNCTION
                            // Foo(a)" gives "Foo(a)", which ITPromptScript turns into the name
                            // "Foo".
                            strScriptName = strLine.Substring(9);
                            bFunctionBody = true;
                        }

                    } while (strLine != null);

                    bRetval = true;

                }
            }
            catch (Exception ex)
            {
                strErrorMessage = ex.Message;
            }

            return (bRetval);
        }

        public void Alphabetize()
        {
            // Sorts by PropertyName with the default string comparer. OrderBy keeps the original
            // order of equal names, and the list is rebuilt in place.
            List<ITPromptScript> sortedList = this.OrderBy(p => p.Property.PropertyName).ToList<ITPromptScript>();
            this.Clear();
            this.AddRange(sortedList);

        }

    }
}
