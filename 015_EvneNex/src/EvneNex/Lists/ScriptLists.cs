/*
 * Keeps named key/value string lists for scripts, with list names matched case-insensitively.
 * Reads and writes of both the outer dictionary and the individual lists take the same lock on
 * that dictionary, and readers hand back copies or single values rather than the live lists.
 * Adding, deleting and clearing report the affected list name to the global hardware object when
 * one exists. Exceptions are logged and swallowed, so callers get null, zero or an empty string
 * instead.
 */
using NorsaTec;
using EvneNex.Elements;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EvneNex.Lists
{
    public class ScriptLists
    {
        private class ScriptList : ZOrderedDictionaryString
        {

        }

        /// <summary>
        /// Map from list name to list; it is also the lock object guarding the contents of every
        /// list.
        /// </summary>
        private Dictionary<string, ScriptList> _ScriptLists = new Dictionary<string, ScriptList>(StringComparer.InvariantCultureIgnoreCase);

        public string[] GetListNames()
        {
            string[] retval = new string[0];
            lock (_ScriptLists)
            {
                // Snapshot of the names taken under the lock, so callers can iterate without
                // holding it.
                retval = _ScriptLists.Keys.ToArray();
            }
            return retval;
        }

        public void Clear()
        {
            lock (_ScriptLists)
            {
                _ScriptLists.Clear();
            }
        }

        public List<KeyValuePair<string, string>> GetList(string strListName)
        {
            // Stays null when the list does not exist, which tells a missing list apart from an
            // empty one.
            List<KeyValuePair<string, string>> retval = null;
            try
            {
                ScriptList lookup = null;
                lock (_ScriptLists)
                {
                    if (_ScriptLists.TryGetValue(strListName, out lookup))
                    {
                        retval = new List<KeyValuePair<string, string>>();
                        // Copies the entries in index order into a new list while locked, so later
                        // changes do not affect the result.
                        for (int i = 0; i < lookup.Count; i++)
                        {
                            string strKey = NorsaTec.GlobalHelpers.SafeString(lookup.GetKeyAt(i));
                            string strValue = NorsaTec.GlobalHelpers.SafeString(lookup.GetAt(i));
                            KeyValuePair<string, string> existingValue = new KeyValuePair<string, string>(strKey, strValue);
                            retval.Add(existingValue);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }
            return retval;
        }

        public void ListDelete(string strListName, string strKey)
        {
            try
            {
                ScriptList lookup = null;
                lock (_ScriptLists)
                {
                    // A missing list is not created and no update is reported.
                    if (!_ScriptLists.TryGetValue(strListName, out lookup))
                    {
                        return;
                    }
                }
                if (lookup != null)
                {
                    // Removal takes the same lock used for lookups; the update notice is sent
                    // after the lock is released.
                    lock (_ScriptLists)
                        lookup.Remove(strKey);
                    if (NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware != null)
                    {
                        NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ScriptListUpdated(strListName);
                    }
                }
            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }
        }


        public void ListAdd(string strListName, string strKey, string strValue)
        {
            // Overload that always reports the update.
            ListAdd(strListName, strKey, strValue, true);
        }

        public void ListAdd(string strListName, string strKey, string strValue, bool bNotify)
        {
            try
            {
                ScriptList lookup = null;
                lock (_ScriptLists)
                {
                    // The list is created on first use, so adding to an unknown name creates it.
                    if (!_ScriptLists.TryGetValue(strListName, out lookup))
                    {
                        lookup = new ScriptList();
                        _ScriptLists.Add(strListName, lookup);
                    }
                }
                if (lookup != null)
                {
                    lock (_ScriptLists)
                        lookup[strKey] = strValue;
                    // Non-short-circuit &: both operands are evaluated, and notification happens
                    // only when hardware exists and bNotify is true.
                    if ((NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware != null) & bNotify)
                    {
                        NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ScriptListUpdated(strListName);
                    }
                }
            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }
        }







        public int ListCount(string strListName)
        {
            int result = 0;
            try
            {
                ScriptList lookup = null;
                lock (_ScriptLists)
                {
                    if (_ScriptLists.TryGetValue(strListName, out lookup))
                    {
                        result = lookup.Count;
                    }
                }
            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }
            return result;
        }

        public void ListClear(string strListName)
        {
            try
            {
                ScriptList lookup = null;
                lock (_ScriptLists)
                {
                    // Clearing removes the list name entirely, so it drops out of GetListNames and
                    // ListLookup then returns an empty string.
                    if (_ScriptLists.TryGetValue(strListName, out lookup))
                    {
                        lookup.Clear();
                        _ScriptLists.Remove(strListName);
                    }
                }
                // The update is reported even when no list of that name existed.
                if (NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware != null)
                {
                    NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ScriptListUpdated(strListName);
                }
            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }
        }

        public string ListLookup(string strListName, string strKey)
        {
            string result = "";
            try
            {
                ScriptList lookup = null;
                lock (_ScriptLists)
                {
                    if (_ScriptLists.TryGetValue(strListName, out lookup))
                    {
                        // The value from TryGetValue is passed through SafeString before
                        // returning; an unknown list leaves the result as the empty string.
                        lookup.TryGetValue(strKey, out result);
                        result = NorsaTec.GlobalHelpers.SafeString(result);
                    }
                }
            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }
            return result;
        }

        public string ListGetKeyAt(string strListName, string strIndex)
        {
            string result = "";
            try
            {
                ScriptList lookup = null;
                lock (_ScriptLists)
                {
                    if (_ScriptLists.TryGetValue(strListName, out lookup))
                    {
                        // The index text is one-based: "1" selects position 0, while "0" or
                        // anything past Count gives an empty string.
                        int index = NorsaTec.GlobalHelpers.SafeInt(strIndex) - 1;
                        if ((index >= 0) && (index < lookup.Count))
                        {
                            result = NorsaTec.GlobalHelpers.SafeString(lookup.GetKeyAt(index));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }
            return result;
        }
    }
}
