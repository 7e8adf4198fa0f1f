/*
 * Declares an empty class with only a parameterless constructor and no members.
 */
using EvneNex.Archiver;
using EvneNex.Elements;
using EvneNex.PromptLayout;
using EvneNex.PromptScripts;
using EvneNex.Prompts;
using EvneNex.Styles;
using NorsaTec;

namespace EvneNex
{
    public class ITRenderingBase
    {
        public ITRenderingBase()
        {
        }
    }
}
