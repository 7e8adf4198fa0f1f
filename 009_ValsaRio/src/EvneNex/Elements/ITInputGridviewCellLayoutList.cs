/*
 * Holds an ordered collection of cell layouts that all share one owner object. It fixes the node
 * names for the list and its entries, and it can rebuild itself as a copy of another list. It also
 * runs every layout's scripts and gathers script-text matches from every layout.
 */
using static EvneNex.ITProgramCore;
using NorsaTec;
using EvneNex.Archiver;
using EvneNex.Layout;
using EvneNex.Prompts;
using EvneNex.ValidationFiles;
using System.Collections.Generic;

namespace EvneNex.Elements
{
    public class ITInputGridviewCellLayoutList : ITLayoutListBase<ITInputGridviewCellLayout>
    {
        /// <summary>
        /// The owner that CopyElements gives to each copied layout.
        /// </summary>
        protected object _Parent;

        public ITInputGridviewCellLayoutList(object Parent)
            : base()
        {
            _Parent = Parent;
            // Names used for the list node and for each layout node. CopyElements overwrites them
            // with the source list's values.
            sLayoutListNode = "CellLayoutList";
            sLayoutNode = "CellLayout";
        }

        public void CopyElements(ITInputGridviewCellLayoutList old, object Parent)
        {
            sLayoutListNode = old.sLayoutListNode;
            sLayoutNode = old.sLayoutNode;

            // Make sure we start from scratch.
            this.Clear();

            foreach (ITInputGridviewCellLayout layout in old)
            {
                // Each copy is created through CreateNewCopy with this list's own _Parent as
                // owner. Because CreateNewCopy returns a new ITInputGridviewCellLayout, the cast
                // always succeeds.
                var Copy = layout.CreateNewCopy(layout, _Parent);
                this.Add(Copy as ITInputGridviewCellLayout);
            }
        }

        internal void Activate(ITProgramCore Program, ITPrompt Prompt)
        {
            // Layouts run in list order, and each receives only the program and prompt.
            foreach (ITInputGridviewCellLayout thisLayout in this)
            {
                thisLayout.RunLayoutScripts(Program, Prompt);
            }
        }

        public virtual void SearchScriptsForText(List<FindProperty> listMatches, string strSearchTextUppercase)
        {
            foreach (ITInputGridviewCellLayout layout in this)
            {
                // Each layout appends its own matches to the shared list, so results come out in
                // layout order.
                layout.SearchScriptsForText(listMatches, strSearchTextUppercase);
            }
        }
    }
}
