/*
 * Wraps one prompt script entry as an ITPropertyType<string>. Its design value is the full text,
 * such as "Name(params)", and its property name is only the part before the first '('. The static
 * helpers split such strings at that bracket. Load reads the property and then derives its name
 * from the loaded value, so lists can match and sort entries by that name.
 */
using System;
using EvneNex.Archiver;
using NorsaTec;
using System.Linq;

namespace EvneNex.PromptScripts
{
    public class ITPromptScript
    {
        private ITPropertyType<string> _propPromptScript;
        public ITPropertyType<string> Property
        {
            get
            {
                return (_propPromptScript);
            }
        }

        public ITPromptScript()
        {
            _propPromptScript = new ITPropertyType<string>("", "", null);
        }

        public ITPromptScript(ITPromptScript old)
        {
            _propPromptScript = new ITPropertyType<string>(old.Property, null);
        }

        /// <summary>
        /// For example, "Foo(a, b)" gives the property name "Foo" and the design value "Foo(a, b)".
        /// </summary>
        public ITPromptScript(string strScriptNameParams)
        {
            _propPromptScript = new ITPropertyType<string>(GetPromptScriptName(strScriptNameParams), "", null);
            _propPromptScript.DesignValue = strScriptNameParams;
        }

        public ITPromptScript(string strScriptNameParams, EvneNex.Prompts.ITPrompt prompt)
        {
            _propPromptScript = new ITPropertyType<string>(GetPromptScriptName(strScriptNameParams), "", null);
            _propPromptScript.DesignValue = strScriptNameParams;
            _propPromptScript.Parent = prompt;
        }

        //The property is the key, so we will insert the key into the propety object even though we pull the property from load
        // when we put a new property into a list by the value
        internal void Load(ArchiverLoad load)
        {
            _propPromptScript.LoadProperty(load);
            // This must run after LoadProperty, because the name is taken from the value that was
            // just loaded.
            _propPromptScript.PropertyName = GetPromptScriptName(_propPromptScript.DesignValue);
        }

        /// <summary>
        /// "Foo (x)" returns "Foo", trimmed. A string with no '(' is returned unchanged and
        /// untrimmed. A null input throws inside the try, the exception is logged, and "" is
        /// returned.
        /// </summary>
        public static string GetPromptScriptName(string strNameAndParameters)
        {
            int iIndex;
            string strNoParams = "";

            try
            {
                iIndex = strNameAndParameters.IndexOf('(');
                if (iIndex >= 0)
                {
                    strNoParams = strNameAndParameters.Substring(0, iIndex).Trim();
                }
                else
                {
                    strNoParams = strNameAndParameters;
                }

            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }

            return (strNoParams);

        }

        /// <summary>
        /// The result keeps the bracket, so "Foo(a, b)" returns "(a, b)". When there is no '(' the
        /// result is "".
        /// </summary>
        public static string GetPromptScriptParameters(string strNameAndParameters)
        {
            int iIndex;
            string strOnlyParams = "";

            try
            {
                iIndex = strNameAndParameters.IndexOf('(');
                if (iIndex >= 0)
                {
                    strOnlyParams = strNameAndParameters.Substring(iIndex).Trim();
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }

            return (strOnlyParams);
        }

      


    }
}
