/*
 * Holds a list of remote scripts that can be deep-copied, written to an archive, read back from
 * one, and searched by name. Save writes a list node that wraps each script's own output. Load
 * reads child elements one by one, hands each to a new script through a loader scoped to that
 * element, and appends the script. GetRemoteScriptByName scans the list in order and compares
 * against each script's CachedScriptName.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

using NorsaTec;
using EvneNex.Archiver;

namespace EvneNex.RemoteScripts
{
    public class ITRemoteScriptList : List<ITRemoteScript>
    {
        internal const string sRemoteScriptListNode = "RemoteScriptList";

        public ITRemoteScriptList()
        {

        }

        // copy constructor
        public ITRemoteScriptList(ITRemoteScriptList old)
            : this()
        {
            // Each element is rebuilt through its own copy constructor, so the new list holds
            // separate script objects rather than references to the old ones.
            foreach (ITRemoteScript OldRemoteScript in old)
            {
                ITRemoteScript NewRemoteScript = new ITRemoteScript(OldRemoteScript);
                this.Add(NewRemoteScript);
            }
        }

        #region Archive Functions

        internal void Save(ArchiverSave save)
        {
            save.StartObject(sRemoteScriptListNode);
            foreach (ITRemoteScript ThisScript in this)
            {
                ThisScript.Save(save);
            }
            save.EndObject();
        }

        internal bool Load(ArchiverLoad load)
        {
            bool bRV = false;
            string strElement = "";
            try
            {
                do
                {
                    // GetNextElement returns an empty string once no child elements remain, which
                    // ends the loop; each non-empty name is taken as one script node.
                    strElement = load.GetNextElement(true);
                    if (strElement.Length > 0)
                    {
                        // The script reads from a loader scoped to the current element, and that
                        // loader is closed only after the script has been added.
                        ArchiverLoad NodeLoad = load.CreateFromElement();

                        ITRemoteScript newRemoteScript = new ITRemoteScript();
                        newRemoteScript.Load(NodeLoad);
                        Add(newRemoteScript);

                        NodeLoad.CloseArchive();
                    }
                }
                while (strElement != "");

                // Reaching here means every element loaded without an exception; on an exception
                // the scripts added so far stay in the list and false is returned.
                bRV = true;
            }
            catch (Exception E)
            {
                ErrorLogging.LogException(E);
            }
            return bRV;
        }


        #endregion

        #region Helpers

        public ITRemoteScript GetRemoteScriptByName(string strName)
        {
            ITRemoteScript FileRV = null;
            try
            {
                foreach (ITRemoteScript ThisFile in this)
                {
                    // The comparison ignores case and the first match wins, so of two scripts
                    // whose names differ only in case the earlier one is returned; null means no
                    // script matched.
                    if (String.Compare(strName, ThisFile.CachedScriptName, true) == 0)
                    {
                        FileRV = ThisFile;
                        break;
                    }
                }
            }
            catch (Exception E)
            {
                ErrorLogging.LogException(E);
            }
            return FileRV;
        }

        #endregion
    }

}
