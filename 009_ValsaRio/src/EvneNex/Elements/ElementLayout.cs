/*
 * Keeps child layout names keyed by master layout name, and saves and loads them through the
 * archiver. ITStaticSubpromptLayout holds the two string properties and reads or writes them.
 * ITStaticSubpromptLayoutList stores those records in a dictionary keyed by master layout name.
 * Its Save writes one SubpromptLayoutList node with a SubpromptLayout node per record. Its Load
 * reads each child node through a sub-archive of its own and rebuilds the key from the loaded
 * MasterLayoutName. Both loaders log an exception and return false rather than let it escape.
 */
using System.Collections.Generic;
using System.Linq;
using EvneNex.Archiver;
using NorsaTec;

namespace EvneNex.Elements
{
    public class ITStaticSubpromptLayout
    {
        public ITPropertyType<string> MasterLayoutName;
        public ITPropertyType<string> ChildLayoutName;

        public ITStaticSubpromptLayout(object Parent)
        {
            MasterLayoutName = new ITPropertyType<string>("MasterLayoutName", "", Parent);
            ChildLayoutName = new ITPropertyType<string>("ChildLayoutName", "", Parent);
        }

        /// <summary>
        /// Copies only the DesignValue of each property from old, and attaches the new properties
        /// to the given Parent.
        /// </summary>
        public ITStaticSubpromptLayout(ITStaticSubpromptLayout old, object Parent)
        {
            MasterLayoutName = new ITPropertyType<string>("MasterLayoutName", old.MasterLayoutName.DesignValue, Parent);
            ChildLayoutName = new ITPropertyType<string>("ChildLayoutName", old.ChildLayoutName.DesignValue, Parent);
        }

        internal virtual void Save(ArchiverSave save)
        {
            MasterLayoutName.SaveProperty(save);
            ChildLayoutName.SaveProperty(save);
        }

        /// <summary>
        /// Reads elements until GetNextElement returns an empty string. Names matching neither
        /// property name are passed over with no LoadProperty call. Returns true only when the loop
        /// ends without an exception.
        /// </summary>
        internal virtual bool Load(ArchiverLoad load)
        {
            bool bRet = false;
            string strElement = "";
            try
            {
                do
                {
                    strElement = load.GetNextElement(true);
                    if (strElement.Length > 0)
                    {
                        if (strElement == MasterLayoutName.PropertyName)
                        {
                            MasterLayoutName.LoadProperty(load);
                        }
                        else if (strElement == ChildLayoutName.PropertyName)
                        {
                            ChildLayoutName.LoadProperty(load);
                        }
                    }
                } while (strElement != "");

                bRet = true;
            }
            catch (System.Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
            return bRet;
        }
    }

    public class ITStaticSubpromptLayoutList
    {
        /// <summary>
        /// Holds one record per master name, so a later record with the same master name replaces
        /// the earlier one.
        /// </summary>
        private Dictionary<string, ITStaticSubpromptLayout> _LayoutList;
        protected object _Parent;
        private static string _LayoutNode = "SubpromptLayout";
        public const string sLayoutListNode = "SubpromptLayoutList";

        public ITStaticSubpromptLayoutList(object Parent)
        {
            _Parent = Parent;
            _LayoutList = new Dictionary<string, ITStaticSubpromptLayout>();
        }

        /// <summary>
        /// Replaces the whole contents with copies of old's records, keeping old's keys and binding
        /// each copy to Parent.
        /// </summary>
        public void CopyElements(ITStaticSubpromptLayoutList old, object Parent)
        {
            _LayoutList.Clear();
            foreach (KeyValuePair<string, ITStaticSubpromptLayout> kvp in old._LayoutList)
            {
                ITStaticSubpromptLayout newLayout = new ITStaticSubpromptLayout(kvp.Value, Parent);
                SetMasterChild(kvp.Key, newLayout);
            }
        }

        internal virtual void Save(ArchiverSave save)
        {
            save.StartObject(sLayoutListNode);
            foreach (KeyValuePair<string, ITStaticSubpromptLayout> kvp in _LayoutList)
            {
                save.StartObject(_LayoutNode);
                kvp.Value.Save(save);
                save.EndObject();
            }
            save.EndObject();
        }

        /// <summary>
        /// Treats each non-empty element as one layout node, whatever its name. If an exception
        /// stops the loop, records already added stay in the list and false is returned.
        /// </summary>
        internal bool Load(ArchiverLoad load, object Parent)
        {
            bool bRet = false;
            string strElement = "";
            try
            {
                do
                {
                    // get the layout node..
                    strElement = load.GetNextElement(true);
                    if (strElement.Length > 0)
                    {
                        // load the node..
                        ArchiverLoad arLayout = load.CreateFromElement();
                        ITStaticSubpromptLayout layoutItem = new ITStaticSubpromptLayout(Parent);
                        // load..
                        layoutItem.Load(arLayout);
                        // The key comes from the loaded master name. A node without a
                        // MasterLayoutName element is stored under the default value set in the
                        // constructor.
                        SetMasterChild(layoutItem.MasterLayoutName.DesignValue, layoutItem);
                        // done layout item..
                        arLayout.CloseArchive();
                    }
                } while (strElement != "");

                bRet = true;
            }
            catch (System.Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
            return bRet;
        }

        /// <summary>
        /// A null layout removes the key instead of storing null, and removing a key that is not
        /// present changes nothing.
        /// </summary>
        public void SetMasterChild(string strMasterPromptLayoutName, ITStaticSubpromptLayout layoutChildPromptLayout)
        {
            if (layoutChildPromptLayout != null)
            {
                _LayoutList[strMasterPromptLayoutName] = layoutChildPromptLayout;
            }
            else
            {
                _LayoutList.Remove(strMasterPromptLayoutName);
            }
        }

        /// <summary>
        /// Returns null when no record exists for the name.
        /// </summary>
        public ITStaticSubpromptLayout GetMasterChild(string strMasterPromptLayoutName)
        {
            ITStaticSubpromptLayout childLayout = null;
            _LayoutList.TryGetValue(strMasterPromptLayoutName, out childLayout);
            return childLayout;
        }

        // gets the first prompt layout listed...
        public ITStaticSubpromptLayout GetFirstChild()
        {
            ITStaticSubpromptLayout childLayout = null;
            if (_LayoutList.Count > 0)
            {
                // Takes the first entry in the dictionary's enumeration order. An empty list gives
                // null.
                childLayout = _LayoutList.First().Value;
            }
            return childLayout;
        }
    }
}
