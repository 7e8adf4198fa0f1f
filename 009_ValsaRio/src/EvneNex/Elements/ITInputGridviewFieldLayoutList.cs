/*
 * Holds an ordered collection of field layouts sharing one owner object, with fixed node names for
 * the list and its entries. It can rebuild itself as a copy of another list, run every layout's
 * scripts with a validation file reader, and gather script-text matches from every layout.
 */
using static EvneNex.ITProgramCore;
using EvneNex.Layout;
using EvneNex.Prompts;
using EvneNex.ValidationFiles;
using System.Collections.Generic;

namespace EvneNex.Elements
{
    public class ITInputGridviewFieldLayoutList : ITLayoutListBase<ITInputGridviewFieldLayout>
    {
        protected object _Parent;

        public ITInputGridviewFieldLayoutList(object Parent)
            : base()
        {
            _Parent = Parent;
            // When loading a field, ITInputGridviewField.Load compares each element name with
            // sLayoutListNode to find where this list is stored.
            sLayoutListNode = "GridviewFieldLayoutList";
            sLayoutNode = "GridviewFieldLayout";
        }

        public void CopyElements(ITInputGridviewFieldLayoutList old, object Parent)
        {
            sLayoutListNode = old.sLayoutListNode;
            sLayoutNode = old.sLayoutNode;

            // Make sure we start from scratch.
            this.Clear();

            foreach (ITInputGridviewFieldLayout layout in old)
            {
                // Each copy is parented to this list's own _Parent.
                var Copy = layout.CreateNewCopy(layout, _Parent);
                this.Add(Copy);
            }
        }

        internal void Activate(ITProgramCore Program, ITPrompt Prompt, ITValidationFileReader ValFileRdr)
        {
            foreach (ITInputGridviewFieldLayout thisLayout in this)
            {
                // Layouts are evaluated in list order.
                thisLayout.RunLayoutScripts(Program, Prompt, ValFileRdr);
            }
        }

        public virtual void SearchScriptsForText(List<FindProperty> listMatches, string strSearchTextUppercase)
        {
            foreach (ITInputGridviewFieldLayout layout in this)
            {
                // Matches are appended in layout order.
                layout.SearchScriptsForText(listMatches, strSearchTextUppercase);
            }
        }
    }
}
