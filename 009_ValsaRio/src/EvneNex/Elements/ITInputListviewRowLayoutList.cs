/*
 * Holds the row layouts of an input list view, saved under RowLayoutList with RowLayout as the
 * node name for each entry. Activation and script search are passed on to each row layout.
 */
using System.Collections.Generic;
using EvneNex.Archiver;
using EvneNex.Layout;
using EvneNex.Prompts;

namespace EvneNex.Elements
{
    public class ITInputListviewRowLayoutList : ITLayoutListBase<ITInputListviewRowLayout>
    {
        protected object _Parent;

        public ITInputListviewRowLayoutList(object Parent)
            : base()
        {
            _Parent = Parent;

            sLayoutListNode = "RowLayoutList";
            // The node names must stay unchanged for saved row layouts to load.
            sLayoutNode = "RowLayout";
        }
       
        /// <summary>
        /// Takes the node names from old, clears this list, and refills it with copies made by
        /// CreateNewCopy, attached to _Parent.
        /// </summary>
        public void CopyElements(ITInputListviewRowLayoutList old, object Parent)
        {
            sLayoutListNode = old.sLayoutListNode;
            sLayoutNode = old.sLayoutNode;

            Clear();

            foreach (ITElementLayout layout in old)
            {
                ITElementLayout newLayout = layout.CreateNewCopy(layout, _Parent);
                Add(newLayout);
            }
        }

        #region Program Runtime Methods
        internal void Activate(ITProgramCore Program, ITPrompt Prompt)
        {
            // Every item is cast to ITInputListviewRowLayout, so only that type may be stored
            // here.
            foreach (ITLayoutBase Layout in this)
            {
                ((ITInputListviewRowLayout)Layout).RunLayoutScripts(Program, Prompt);
            }
        }
        #endregion

        public virtual void SearchScriptsForText(List<ITProgramCore.FindProperty> listMatches, string strSearchTextUppercase)
        {
            foreach (ITLayoutBase Layout in this)
            {
                ((ITInputListviewRowLayout)Layout).SearchScriptsForText(listMatches, strSearchTextUppercase);
            }
        }
    }
}
