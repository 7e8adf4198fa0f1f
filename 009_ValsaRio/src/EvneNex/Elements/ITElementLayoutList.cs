/*
 * Holds an element's layouts under the archive node names ElementLayoutList and ElementLayout, and
 * can rebuild itself as a deep copy of another list.
 */
using EvneNex.Layout;

namespace EvneNex.Elements
{
    public class ITElementLayoutList : ITLayoutListBase<ITElementLayout>
    {
        protected object _Parent;

        public ITElementLayoutList(object Parent)
        {
            _Parent = Parent;
            this.sLayoutListNode = "ElementLayoutList";
            this.sLayoutNode = "ElementLayout";
        }

        /// <summary>
        /// Takes old's node names, clears this list, then adds a copy of each of old's layouts made
        /// by its virtual CreateNewCopy. Each copy is owned by this list's _Parent.
        /// </summary>
        public void CopyElements(ITElementLayoutList old, object Parent)
        {
            sLayoutListNode = old.sLayoutListNode;
            sLayoutNode = old.sLayoutNode;
            Clear();
            foreach (ITElementLayout lOld in old)
            {
                ITElementLayout newLayout = lOld.CreateNewCopy(lOld, _Parent);
                Add(newLayout);
            }
        }
    }
}
