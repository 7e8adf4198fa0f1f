/*
 * Holds the layouts of one list view field, saved under ListviewFieldLayoutList with
 * ListviewFieldLayout as the node name for each entry. Activation and script search are passed on
 * to each layout.
 */
using System.Collections.Generic;
using EvneNex.Archiver;
using EvneNex.Layout;
using EvneNex.Prompts;
using EvneNex.ValidationFiles;

namespace EvneNex.Elements
{
    public class ITInputListviewFieldLayoutList : ITLayoutListBase<ITInputListviewFieldLayout>
    {
        protected object _Parent;

        public ITInputListviewFieldLayoutList(object Parent)
            : base()
        {
            _Parent = Parent;

            // ITInputListviewField.Load compares node names with sLayoutListNode, so renaming it
            // stops saved layout lists from loading.
            sLayoutListNode = "ListviewFieldLayoutList";
            sLayoutNode = "ListviewFieldLayout";
        }

        /// <summary>
        /// Takes the node names from old, clears this list, then fills it with copies of old's
        /// layouts made by CreateNewCopy and attached to _Parent.
        /// </summary>
        public void CopyElements(ITInputListviewFieldLayoutList old, object Parent)
		{
            sLayoutListNode = old.sLayoutListNode;
            sLayoutNode = old.sLayoutNode;

			Clear();

			foreach (ITInputListviewFieldLayout layout in old)
			{
				ITElementLayout newLayout = layout.CreateNewCopy(layout, _Parent);
				Add(newLayout);
			}
		}

        #region Program Runtime Methods
        internal void Activate(ITProgramCore Program, ITPrompt Prompt, ITValidationFileReader ValFileRdr)
        {
            // Every item is cast to ITInputListviewFieldLayout before its scripts run, so the list
            // may only hold that type.
            foreach (ITLayoutBase Layout in this)
            {
                ((ITInputListviewFieldLayout)Layout).RunLayoutScripts(Program, Prompt, ValFileRdr);
            }
        }
        #endregion

        public virtual void SearchScriptsForText(List<ITProgramCore.FindProperty> listMatches, string strSearchTextUppercase)
        {
            foreach (ITLayoutBase Layout in this)
            {
                ((ITInputListviewFieldLayout)Layout).SearchScriptsForText(listMatches, strSearchTextUppercase);
            }
        }
    }
}
