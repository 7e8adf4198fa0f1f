/*
 * Builds display text for a script property from two resource tables: GetScriptTitle makes a title
 * and GetScriptHint makes a hint. Each first looks up the property name, then, when the property's
 * parent is an element, a key made of the element type followed by the property name. Each step
 * sits in its own try with an empty catch, so a failing step leaves the value from the earlier
 * steps.
 */
using System.Linq;
using System.Text;

namespace ValsaRio
{
    class clsPropertyScriptHelpers
    {
        // get help
        public static string GetScriptTitle(EvneNex.ITProperty Property)
        {
            string strValue = "";
            string strPrompt = "";
            #region Get Text from Resource
            try
            {
                // GetString gives null when no resource matches; that null is replaced at the
                // check further down.
                strValue = Properties.ProgramScriptStrings.ResourceManager.GetString(Property.PropertyName);
                EvneNex.Prompts.ITPrompt itpr = Property.Parent as EvneNex.Prompts.ITPrompt;
                if (itpr != null)  // this is to shorten the name if it's a prompt property
                {
                    strPrompt = itpr.PromptName.DesignValue;
                }
            }
            catch { }
            try
            {
                EvneNex.Elements.ITElement itel = Property.Parent as EvneNex.Elements.ITElement;
                if (itel != null)
                {
                    // Get the help for the element's property
                    string strResourceName = itel.ElementType.ToString() + Property.PropertyName;
                    // The element-specific lookup overwrites the generic result even when it
                    // returns null, so a missing element key falls to the spaced-out property
                    // name, not to the generic resource.
                    strValue = Properties.ProgramScriptStrings.ResourceManager.GetString(strResourceName);
                    if (strValue == null)
                    {
                        // Otherwise just use the name with spaces
                        strValue = NorsaTec.GlobalHelpers.AddSpacesToSentence(Property.PropertyName, true);
                    }

                    // Shorten the name if it's an element in a prompt
                    EvneNex.Prompts.ITPrompt itparent = itel.Parent;
                    if (itparent != null)
                    {
                        // For an element inside a prompt, the prefix becomes prompt name, a dot,
                        // then element name, replacing any prompt-only prefix set earlier.
                        strPrompt = itparent.PromptName.DesignValue + "." + itel.ElementName.DesignValue;
                    }
                }
            }
            catch { }
            try
            {
                if (strValue == null || strValue.Length == 0)
                {
                    strValue = Property.PropertyName;
                }

                if (strPrompt.Length > 0)
                {
                    // For example, prefix "P1" and value "Title" give "P1 : Title".
                    strValue = strPrompt + " : " + strValue;
                }
            }
            catch { }
            #endregion
            return strValue;
        }
        public static string GetScriptHint(EvneNex.ITProperty Property)
        {
            string strValue = "";
            string strHint = "";
            #region Get Text from Resource
            try
            {
                // The generic hint can be null, and null is returned if no element key overrides
                // it.
                strValue = Properties.HintText.ResourceManager.GetString(Property.PropertyName);
            }
            catch { }
            try
            {
                EvneNex.Elements.ITElement itel = Property.Parent as EvneNex.Elements.ITElement;
                if (itel != null)
                {
                    // Get the help for the element's property
                    string strResourceName = itel.ElementType.ToString() + Property.PropertyName;
                    strHint = Properties.HintText.ResourceManager.GetString(strResourceName);
                    // Unlike the title, a missing element-specific hint keeps the generic value.
                    if (strHint != null)
                    {
                        strValue = strHint;
                    }
                }
            }
            catch { }
            #endregion
            return strValue;
        }
    }
}
