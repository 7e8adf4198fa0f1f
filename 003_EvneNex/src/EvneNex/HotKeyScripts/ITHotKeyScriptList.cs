/*
 * Keeps hot-key script entries in a list tied to an owner object. CopyElements fills a list for a
 * new owner by building one fresh entry per old entry, each pointing at NewParent.
 */
using System.Collections.Generic;
using EvneNex.Archiver;

namespace EvneNex.HotKeyScripts
{
    public class ITHotKeyScript
    {
        private object _Parent = null;
        #region SAVE/LOAD PROPERTIES
        private ITHotKeyScript(object Parent)
        {
            _Parent = Parent;
        }
        public ITHotKeyScript(ITHotKeyScript old, object Parent)
            : this(Parent)
        {

        }
        #endregion // SAVE/LOAD PROPERTIES
    }

    public class ITHotKeyScriptList : List<ITHotKeyScript>
    {
        private object _Parent = null;
        #region SAVE/LOAD PROPERTIES

        public ITHotKeyScriptList(object Parent)
        {
            _Parent = Parent;
        }
        /// <summary>
        /// Appends without clearing, so entries already in this list stay; an empty oldList adds
        /// nothing.
        /// </summary>
        public void CopyElements(ITHotKeyScriptList oldList, object NewParent)
        {
            foreach (ITHotKeyScript oldItem in oldList)
            {
                base.Add(new ITHotKeyScript(oldItem, NewParent));
            }
        }
        #endregion // SAVE/LOAD PROPERTIES
    }
}
