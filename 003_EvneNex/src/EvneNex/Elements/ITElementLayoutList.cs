/*
 * Keeps the layouts of one element, stored under the ElementLayoutList and ElementLayout node
 * names, and can refill itself with copies of another list's layouts.
 */
using EvneNex.Archiver;
using NorsaTec;
using EvneNex.Layout;
using DRAVEVEXMessageBox;
using EvneNex.Prompts;


namespace EvneNex.Elements
{
	public class ITElementLayoutList : ITLayoutListBase<ITElementLayout>
    {
		protected object _Parent;

		public ITElementLayoutList(object Parent)
		{
			this._Parent = Parent;
            this.sLayoutListNode = "ElementLayoutList";
			this.sLayoutNode = "ElementLayout";
		}

		public void CopyElements(ITElementLayoutList old, object Parent)
		{
            this.sLayoutListNode = old.sLayoutListNode;
            this.sLayoutNode = old.sLayoutNode;
            this.Clear();
			foreach (ITElementLayout lay in old)
			{
				// Each copy comes from the layout's own CreateNewCopy and is bound to this list's
				// stored parent, not to the Parent argument.
				ITElementLayout lObject = (ITElementLayout)lay.CreateNewCopy(lay, this._Parent);
				this.Add(lObject);
			}
		}

    }
}
