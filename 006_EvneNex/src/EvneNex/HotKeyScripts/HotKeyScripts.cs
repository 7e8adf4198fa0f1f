/*
 * Hot key scripts and their list hold only a reference to the owning object; a copy keeps nothing
 * from its source except the new parent it is given.
 */
using System;
using System.Collections.Generic;

namespace EvneNex.HotKeyScripts
{
    public class ITHotKeyScript
    {
        private object _Parent;

        private ITHotKeyScript(Object Parent)
        {
            _Parent = Parent;
        }

        public ITHotKeyScript(ITHotKeyScript old, Object Parent)
            : this(Parent)
        {

        }
    }

    public class ITHotKeyScriptList : List<ITHotKeyScript>
    {
        private object _Parent;
        public ITHotKeyScriptList(Object Parent)
        {
            _Parent = Parent;
        }

        public void CopyElements(ITHotKeyScriptList oldList, Object NewParent)
        {
            foreach (ITHotKeyScript old in oldList)
            {
                // Appends copies bound to NewParent without clearing existing entries.
                Add(new ITHotKeyScript(old, NewParent));
            }
        }
    }
}
