/*
 * Keeps named key/value lists, created on demand and looked up by name without regard to case,
 * that can be filled, read, counted and cleared by name. Every access to the dictionary or to a
 * list's entries takes a lock on the outer dictionary. Methods that change a list notify the
 * global hardware object through ScriptListUpdated, when one exists, so it can react to the
 * change. Each method logs and swallows its own exceptions, returning an empty value instead.
 */
using System;
using System.Collections.Generic;
using TalnoVik;
using EvneNex.Difio;
using EvneNex.Elements;
using NorsaTec;
using EvneNex.Archiver;
using NorsaTec.ITHardwareBase;
using NorsaTec.Communications;

namespace EvneNex.Lists
{
    public class ScriptLists
    {
        /// <summary>
        /// InvariantCultureIgnoreCase makes "Codes" and "CODES" the same list.
        /// </summary>
        private Dictionary<string, ScriptList> _ScriptLists = new Dictionary<string, ScriptList>(StringComparer.InvariantCultureIgnoreCase);
        /// <summary>
        /// Keeps insertion positions, which GetList and ListGetKeyAt rely on to read keys by index.
        /// </summary>
        private class ScriptList : ZOrderedDictionaryString
        {
        }
        /// <summary>
        /// Copies the names under the lock, so the caller gets a snapshot that later adds or clears
        /// do not change.
        /// </summary>
        public String[] GetListNames()
        {
            String[] strNames = new string[0];
            lock(_ScriptLists)
            {
                strNames = System.Linq.Enumerable.ToArray(_ScriptLists.Keys);
            }
            return strNames;
        }
        public void Clear()
        {
            lock (_ScriptLists)
            {
                _ScriptLists.Clear();
            }
        }
        /// <summary>
        /// Returns null when the list does not exist, as opposed to an empty list for one that
        /// exists with no entries; pairs come out in positional order, passed through SafeString.
        /// </summary>
        public List<KeyValuePair<string,string>> GetList(string strListName)
        {
            List<KeyValuePair<string, string>> lstList = null;
            try
            {
                ScriptList sList = null;
                lock (_ScriptLists)
                {
                    if (_ScriptLists.TryGetValue(strListName, out sList))
                    {
                        lstList = new List<KeyValuePair<string, string>>();
                        for (int i = 0; i < sList.Count; i++)
                        {
                            string strKey = GlobalHelpers.SafeString(sList.GetKeyAt(i));
                            string strValue = GlobalHelpers.SafeString(sList.GetAt(i));
                            KeyValuePair<string, string> keyPair = new KeyValuePair<string, string>(strKey, strValue);
                            lstList.Add(keyPair);
                        }
                    }
                }
            }
            catch(Exception err)
            {
                ErrorLogging.LogException(err);
            }
            return lstList;
        }
        /// <summary>
        /// A missing list returns early without a notification; otherwise the key is removed and
        /// ScriptListUpdated fires, whether or not the key was present.
        /// </summary>
        public void ListDelete(string strListName, string strKey)
        {
            try
            {
                ScriptList sList = null;
                lock (_ScriptLists)
                {
                    if(!_ScriptLists.TryGetValue(strListName, out sList))
                    {
                        return;
                    }
                }
                if (sList != null)
                {
                    lock (_ScriptLists)
                        sList.Remove(strKey);
                    if (ITHardwareBase.GlobalHardware != null)
                    {
                        ITHardwareBase.GlobalHardware.ScriptListUpdated(strListName);
                    }
                }
            }
            catch (Exception err)
            {
                ErrorLogging.LogException(err);
            }
        }
        public void ListAdd(string strListName, string strKey, string strValue)
        {
            ListAdd(strListName, strKey, strValue, true);
        }
        /// <summary>
        /// The list is created the first time a key is added to it; bNotify set to false lets a
        /// caller add many entries and skip the notification for each one.
        /// </summary>
        public void ListAdd(string strListName, string strKey, string strValue, bool bNotify)
        {
            try
            {
                ScriptList sList = null;
                lock (_ScriptLists)
                {
                    if (!_ScriptLists.TryGetValue(strListName, out sList))
                    {
                        sList = new ScriptList();
                        _ScriptLists.Add(strListName, sList);
                    }
                }
                if (sList != null)
                {
                    lock (_ScriptLists)
                        sList[strKey] = strValue;
                    if (ITHardwareBase.GlobalHardware != null)
                    {
                        if (bNotify)
                        {
                            ITHardwareBase.GlobalHardware.ScriptListUpdated(strListName);
                        }
                    }
                }
            }
            catch(Exception err)
            {
                ErrorLogging.LogException(err);
            }
        }
        /// <summary>
        /// A list that does not exist counts as 0.
        /// </summary>
        public Int32 ListCount(string strListName)
        {
            int iCount = 0;
            try
            {
                ScriptList sList = null;
                lock (_ScriptLists)
                {
                    if(_ScriptLists.TryGetValue(strListName, out sList))
                    {
                        iCount = sList.Count;
                    }
                }
            }
            catch (Exception err)
            {
                ErrorLogging.LogException(err);
            }
            return iCount;
        }
        /// <summary>
        /// Removes the list from the dictionary as well as emptying it, so GetList returns null
        /// afterwards; the notification fires even if the list never existed.
        /// </summary>
        public void ListClear(string strListName)
        {
            try
            {
                ScriptList sList = null;
                lock (_ScriptLists)
                {
                    if (_ScriptLists.TryGetValue(strListName, out sList))
                    {
                        sList.Clear();
                        _ScriptLists.Remove(strListName);
                    }
                }
                if (ITHardwareBase.GlobalHardware != null)
                {
                    ITHardwareBase.GlobalHardware.ScriptListUpdated(strListName);
                }
            }
            catch (Exception err)
            {
                ErrorLogging.LogException(err);
            }
        }
        /// <summary>
        /// A missing list or key leaves the result "" or the value from TryGetValue, passed through
        /// SafeString.
        /// </summary>
        public string ListLookup(string strListName, string strKey)
        {
            string strValue = "";
            try
            {
                ScriptList sList = null;
                lock (_ScriptLists)
                {
                    if(_ScriptLists.TryGetValue(strListName, out sList))
                    {
                        sList.TryGetValue(strKey, out strValue);
                        strValue = NorsaTec.GlobalHelpers.SafeString(strValue);
                    }
                }
            }
            catch (Exception err)
            {
                ErrorLogging.LogException(err);
            }
            return strValue;
        }
        /// <summary>
        /// The index is one-based text: "1" gives the first key, while "0", a negative value or
        /// anything past Count returns "".
        /// </summary>
        public string ListGetKeyAt(string strListName, string strIndex)
        {
            string strValue = "";
            try
            {
                ScriptList sList = null;
                lock (_ScriptLists)
                {
                    int iIndex;
                    if (_ScriptLists.TryGetValue(strListName, out sList))
                    {
                        // The text is converted with SafeInt before subtracting 1, so whatever
                        // SafeInt returns for non-numeric text decides the index.
                        iIndex = GlobalHelpers.SafeInt(strIndex) - 1;
                        if (iIndex >= 0 && iIndex < sList.Count)
                        {
                            strValue = GlobalHelpers.SafeString(sList.GetKeyAt(iIndex));
                        }
                    }
                }
            }
            catch (Exception err)
            {
                ErrorLogging.LogException(err);
            }
            return strValue;
        }
    }
}
